using Acars.Models.Dto;
using Acars.Models.Remote;
using Riok.Mapperly.Abstractions;

namespace Acars.Models.Client.Mappers;

[Mapper(PropertyNameMappingStrategy = PropertyNameMappingStrategy.CaseInsensitive)]
public partial class UserMapper: BaseMapper
{
    /// <summary>
    /// Mapperly generates this mapping. RemoteId becomes id, and DisplayName becomes name. The
    /// ignored targets stay at their default values in the resulting UserDto.
    /// </summary>
    [MapperIgnoreSource(nameof(User.AcarsPilotId))]
    [MapperIgnoreSource(nameof(User.LiveDeparture))]
    [MapperIgnoreSource(nameof(User.LiveDestination))]
    [MapperIgnoreSource(nameof(User.LiveTrack))]
    [MapperIgnoreSource(nameof(User.Location))]
    [MapperIgnoreSource(nameof(User.Status))]
    [MapperIgnoreSource(nameof(User.StreamingClientMap))]
    [MapperIgnoreTarget(nameof(UserDto.gender))]
    [MapperIgnoreTarget(nameof(UserDto.isActive))]
    [MapperIgnoreTarget(nameof(UserDto.flightId))]
    [MapperIgnoreTarget(nameof(UserDto.flightsCount))]
    [MapperIgnoreTarget(nameof(UserDto.landingRate))]
    [MapperIgnoreTarget(nameof(UserDto.passportImage))]
    [MapperIgnoreTarget(nameof(UserDto.paymentRate))]
    [MapperIgnoreTarget(nameof(UserDto.pilotTitle))]
    [MapProperty(nameof(User.RemoteId), nameof(UserDto.id))]
    [MapProperty(nameof(User.DisplayName), nameof(UserDto.name))]

    public partial UserDto UserToDto(Acars.Models.Remote.User pirep);
}
