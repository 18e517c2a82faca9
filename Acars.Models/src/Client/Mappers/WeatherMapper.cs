/*
 * Mapperly generates WeatherToDto, which copies Weather properties to a WeatherDto by
 * case-insensitive name.
 */
using Acars.Models.Dto;
using Riok.Mapperly.Abstractions;

namespace Acars.Models.Client.Mappers;

[Mapper(PropertyNameMappingStrategy = PropertyNameMappingStrategy.CaseInsensitive)]
public partial class WeatherMapper
{
    public partial WeatherDto WeatherToDto(Weather weather);
}
