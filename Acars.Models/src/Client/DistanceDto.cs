/*
 * Holds one distance in miles, nautical miles and kilometres under the JSON names "mi", "nmi" and
 * "km". Every setter rounds its value to two decimals.
 */
using System;
using System.Text.Json.Serialization;

namespace Acars.Models.Client;

using System.ComponentModel.DataAnnotations.Schema;
using UnitsNet;

[ComplexType]
public class DistanceDto
{
    private double kilometers;
    private double miles;
    private double nauticalMiles;

    [JsonPropertyName("mi")]
    public double Miles
    {
        get => miles;
        // Math.Round with two digits, so 1.23456 is stored as 1.23.
        set => miles = Math.Round(value, 2);
    }

    [JsonPropertyName("nmi")]
    public double NauticalMiles
    {
        get => nauticalMiles;
        set => nauticalMiles = Math.Round(value, 2);
    }

    [JsonPropertyName("km")]
    public double Kilometers
    {
        get => kilometers;
        set => kilometers = Math.Round(value, 2);
    }

    /// <summary>
    /// Converts one UnitsNet Length into all three units, and each value is rounded by its setter.
    /// </summary>
    public static DistanceDto FromLength(Length len)
    {
        return new DistanceDto
        {
            Miles = len.Miles,
            NauticalMiles = len.NauticalMiles,
            Kilometers = len.Kilometers
        };
    }
}
