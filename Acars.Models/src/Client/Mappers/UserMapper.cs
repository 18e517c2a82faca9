/*
 * Mapperly generates UserToDto, which copies a remote User to a UserDto by case-insensitive name
 * match, except that RemoteId becomes id and DisplayName becomes name.
 */
using Acars.Models.Dto;
using Acars.Models.Remote;
using Riok.Mapperly.Abstractions;

namespace Acars.Models.Client.Mappers;

[Mapper(PropertyNameMappingStrategy = PropertyNameMappingStrategy.CaseInsensitive)]
public partial class UserMapper: BaseMapper
{
    [MapProperty(nameof(User.RemoteId), nameof(UserDto.id))]
    [MapProperty(nameof(User.DisplayName), nameof(UserDto.name))]

    public partial UserDto UserToDto(Acars.Models.Remote.User user);
}
