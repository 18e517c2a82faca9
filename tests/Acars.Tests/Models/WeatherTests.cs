/*
 * Checks that Weather.ToMetar writes sub-zero values with an M prefix and decimals with a dot
 * under a comma culture, by switching CurrentCulture to de-DE and restoring the saved culture in
 * finally.
 */
using System.Globalization;
using Acars.Models.Client;
using UnitsNet;

namespace Acars.Tests.Models;

public class WeatherTests
{
    [Fact]
    public void ToMetar_writes_subzero_temperatures_with_M_and_dot_decimals_under_a_comma_culture()
    {
        var previous = CultureInfo.CurrentCulture;
        CultureInfo.CurrentCulture = new CultureInfo("de-DE");
        try
        {
            var weather = new Weather
            {
                Temperature = Temperature.FromDegreesCelsius(-5),
                Dewpoint = Temperature.FromDegreesCelsius(-8),
                SeaLevelPressure = Pressure.FromInchesOfMercury(29.92),
                Visibility = Length.FromMiles(5),
            };

            // Only the tail is compared; -5 and -8 °C must come out as M05/M08 and 5 miles as
            // 5.00SM, not 5,00SM.
            Assert.EndsWith(" 00000KT 5.00SM M05/M08 A2992", weather.ToMetar("KJFK"));
        }
        finally
        {
            CultureInfo.CurrentCulture = previous;
        }
    }
}
