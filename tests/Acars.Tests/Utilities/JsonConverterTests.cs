/*
 * Deserializes a small DTO whose properties each carry a converter attribute, checking how empty
 * strings, nulls, numbers in strings and strings in numbers are read. A shared options object then
 * checks how infinity is read and written, and how UnitsNet quantities round-trip.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using BRILEVIO.Utilities.Json.Converters;
using UnitsNet;

namespace Acars.Tests.Utilities;

public class JsonConverterTests
{
    private sealed class Dto
    {
        [JsonConverter(typeof(NullToDefaultDoubleConverter))] public double D { get; set; }
        [JsonConverter(typeof(NullToDefaultIntConverter))] public int I { get; set; }
        /// <summary>
        /// The "x" initializer is not what a JSON null leaves; the first row expects "".
        /// </summary>
        [JsonConverter(typeof(NullToDefaultStringConverter))] public string S { get; set; } = "x";
        [JsonConverter(typeof(IntToStringConverter))] public string? Leg { get; set; }
    }

    private static readonly JsonSerializerOptions ListOptions = new()
    {
        Converters = { new InfinityToZeroConverter(), new NullToDefaultDoubleConverter(), new UnitsNetJsonConverterFactory() },
    };

    [Theory]
    [InlineData("""{"D":"","I":"","S":null,"Leg":12}""", 0, 0, "", "12")]
    [InlineData("""{"D":null,"I":null,"S":5,"Leg":"7"}""", 0, 0, "5", "7")]
    [InlineData("""{"D":"1.5","I":"42","S":"a","Leg":null}""", 1.5, 42, "a", null)]
    public void Odd_values_read_as_defaults(string json, double d, int i, string s, string? leg)
    {
        var dto = JsonSerializer.Deserialize<Dto>(json)!;
        Assert.Equal((d, i, s, leg), (dto.D, dto.I, dto.S, dto.Leg));
    }

    [Fact]
    public void Infinity_reads_and_writes_as_zero()
    {
        // 1e400 overflows double and, like the string "-Infinity", reads as 0.
        Assert.Equal(0, JsonSerializer.Deserialize<double>("1e400", ListOptions));
        Assert.Equal(0, JsonSerializer.Deserialize<double>("\"-Infinity\"", ListOptions));
        Assert.Equal("0", JsonSerializer.Serialize(double.PositiveInfinity, ListOptions));
        // NaN is written as 0, just as infinity is.
        Assert.Equal("0", JsonSerializer.Serialize(double.NaN, ListOptions));
    }

    [Fact]
    public void Quantities_round_trip_and_read_the_other_forms()
    {
        var mass = Mass.FromPounds(1234.5);
        var json = JsonSerializer.Serialize(mass, ListOptions);
        Assert.Equal(mass, JsonSerializer.Deserialize<Mass>(json, ListOptions));

        // A bare number is read as kilograms.
        Assert.Equal(Mass.FromKilograms(500), JsonSerializer.Deserialize<Mass>("500", ListOptions));
        // With both keys present, lbs is used: the result equals exactly 900 pounds.
        Assert.Equal(Mass.FromPounds(900), JsonSerializer.Deserialize<Mass>("""{"lbs":900,"kg":408.2}""", ListOptions));
        Assert.Equal(Length.FromFeet(30), JsonSerializer.Deserialize<Length>("\"30 ft\"", ListOptions));
        // A JSON null gives Length.Zero rather than an error.
        Assert.Equal(Length.Zero, JsonSerializer.Deserialize<Length>("null", ListOptions));
    }
}
