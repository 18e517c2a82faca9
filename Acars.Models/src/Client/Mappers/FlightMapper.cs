using Riok.Mapperly.Abstractions;

namespace Acars.Models.Client.Mappers;

[Mapper]
public partial class FlightMapper : BaseMapper
{
}
