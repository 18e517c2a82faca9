using Acars.Models.SimClient;
using Acars.Models.Dto;
using Riok.Mapperly.Abstractions;

namespace Acars.Models.Client.Mappers;

[Mapper(PropertyNameMappingStrategy = PropertyNameMappingStrategy.CaseInsensitive)]
public partial class AcarsMapper : BaseMapper
{
    // simClient -> dto
    public partial AcarsDto AcarsToDto(AcarsDataRequest request);
}
