namespace Acars.Models.Dto;

using Client;
using Reinforced.Typings.Attributes;
using UnitsNet;
/// <summary>
/// Represents current weather conditions, including pressure, wind, temperature, and visibility.
/// </summary>
[TsInterface(Name = "Weather", AutoI = false, Namespace = "Acars")]
[TsFile("types/types.d.ts")]
public record WeatherDto
{
    /// <summary>
    /// Gets the barometric pressure, if available.
    /// </summary>
    public Pressure? barometricPressure { get; init; }
    
    /// <summary>
    /// Gets the sea level pressure.
    /// </summary>
    public Pressure seaLevelPressure { get; init; }
    
    /// <summary>
    /// Gets the wind direction as an angle.
    /// </summary>
    public Angle windDirection { get; init; }
    
    /// <summary>
    /// Gets the wind speed as a velocity.
    /// </summary>
    public Speed windSpeed { get; init; }
    
    /// <summary>
    /// Gets the temperature measurement.
    /// </summary>
    public Temperature temperature { get; init; }
    
    /// <summary>
    /// Gets the dewpoint temperature, if available.
    /// </summary>
    public Temperature? dewpoint { get; init; }
    
    /// <summary>
    /// Gets the visibility distance as a length.
    /// </summary>
    public Length visibility { get; init; }
    
    /// <summary>
    /// Gets the cloud description, if available.
    /// </summary>
    public CloudDescription? cloudDescription { get; init; }
}
