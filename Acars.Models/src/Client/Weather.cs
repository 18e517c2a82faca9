/*
 * Weather holds one set of conditions as UnitsNet quantities and renders them as a METAR-style
 * report line. ToMetar adds each group to a list in a fixed order: header with the current UTC day
 * and time, wind, visibility, optional precipitation and cloud, temperature and dewpoint,
 * altimeter, then optional remarks. It joins the list with single spaces. A station identifier
 * starting with 'K' switches visibility to statute miles and the altimeter to inches of mercury.
 * Any other identifier gets metres and millibars.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using UnitsNet;

namespace Acars.Models.Client;

public class Weather
{
    public Angle WindDirection { get; set; }
    public Speed WindSpeed { get; set; }
    public Temperature Temperature { get; set; }
    public Temperature? Dewpoint { get; set; }
    public Pressure? BarometricPressure { get; set; }
    public Pressure SeaLevelPressure { get; set; }
    public Length Visibility { get; set; }
    public CloudDescription CloudDescription { get; set; }
    public PrecipitationIntensity PrecipitationIntensity { get; set; }
    public PrecipitationQualifier PrecipitationQualifier { get; set; }
    public PrecipitationType PrecipitationType { get; set; }
    public Density AmbientDensity { get; set; }
    public Length DensityAltitude { get; set; }
    public SurfaceCondition SurfaceCondition { get; set; }

    public string ToMetar(string stationIdentifier, string remarks = "")
    {
        // Construct METAR components
        var timestamp = DateTimeOffset.UtcNow.ToString("ddHHmm", CultureInfo.InvariantCulture) + "Z";  // Timestamp in DayTime format (ZULU time)
        var metarBase = $"METAR {stationIdentifier} {timestamp}";

        // Wind (dddssKT) - 3 digit direction, 2 digit speed
        var windPart = WindSpeed.Knots > 0
            ? string.Create(CultureInfo.InvariantCulture, $"{(int)WindDirection.Degrees:D3}{(int)WindSpeed.Knots:D2}KT")
            : "00000KT";  // Calm

        // Visibility (in statute miles for US - simplified)
        var visibilityPart = Visibility.Miles > 10
            ? (stationIdentifier.StartsWith('K') ? "10SM" : "9999")
            : (stationIdentifier.StartsWith('K') ? string.Create(CultureInfo.InvariantCulture, $"{Visibility.Miles:F2}SM") : $"{(int)Visibility.Meters:D4}M");

        // The wind group truncates rather than rounds, so 270° at 15.7 kt gives 27015KT. A K
        // station seeing 3 miles gets 3.00SM. A station elsewhere seeing 2000 m gets 2000M.
        var parts = new List<string> { metarBase, windPart, visibilityPart };

        //Weather phenomena
        if (PrecipitationType != PrecipitationType.None)
            parts.Add($"{PrecipitationIntensity.ToStringFast()}{PrecipitationQualifier.ToStringFast()}{PrecipitationType.ToStringFast()}");

        // Cloud
        if (CloudDescription != CloudDescription.Clear)
            parts.Add($"{CloudDescription.ToStringFast()}");

        // Temperature/Dewpoint (TT/TdTd) - two digits, M prefix below zero
        parts.Add(FormatMetarTemperature(Temperature.DegreesCelsius) + (Dewpoint == null ? "" : "/" + FormatMetarTemperature(Dewpoint.Value.DegreesCelsius)));

        // Altimeter
        string altimeter;

        if (!stationIdentifier.StartsWith('K'))
        {
            // F0 leaves no decimal point, so 1013.25 mb becomes Q1013 and the later Replace leaves
            // it unchanged.
            altimeter = $"Q{SeaLevelPressure.Millibars:F0}"; //Use millibars for non-US stations
        }
        else 
        {
            // 29.92 inHg formats as A29.92, and the Replace below strips the point to give A2992.
            altimeter = string.Create(CultureInfo.InvariantCulture, $"A{SeaLevelPressure.InchesOfMercury:F2}");
        }

        // Remove the decimal point directly
        altimeter = altimeter.Replace(".", "");

        parts.Add($"{altimeter}");

        // Optional remarks
        if (!string.IsNullOrEmpty(remarks))
            parts.Add($"RMK {remarks}");

        return string.Join(" ", parts);
    }

    private static string FormatMetarTemperature(double degreesCelsius)
    {
        // Rounding goes away from zero, so -2.5 °C becomes -3 and prints M03, while 7.4 becomes 7
        // and prints 07.
        var rounded = (int)Math.Round(degreesCelsius, MidpointRounding.AwayFromZero);
        return (rounded < 0 ? "M" : "") + Math.Abs(rounded).ToString("D2", CultureInfo.InvariantCulture);
    }
}
