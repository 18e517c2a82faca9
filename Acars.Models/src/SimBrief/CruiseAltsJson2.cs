/*
 * Maps parts of a JSON flight-plan document onto plain classes for System.Text.Json, where each
 * property is bound to a snake_case JSON name and left out when writing if it is null. Level reads
 * its altitude, wind and temperature fields through ParseStringConverter into nullable longs.
 */
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Acars.Models.SimBrief;


public class EnrouteAltn
{
}

public class FirCrossing
{
	[JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
	[JsonPropertyName("fir")]
	public Fir Fir { get; set; }
}

public class WindData
{
	[JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
	[JsonPropertyName("level")]
	public Level[] Level { get; set; }
}

public class Level
{
	/// <summary>
	/// Each value stays null when its JSON property is absent, so callers must check HasValue
	/// before using it.
	/// </summary>
	[JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
	[JsonPropertyName("altitude")]
	[JsonConverter(typeof(ParseStringConverter))]
	public long? Altitude { get; set; }

	[JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
	[JsonPropertyName("wind_dir")]
	[JsonConverter(typeof(ParseStringConverter))]
	public long? WindDir { get; set; }

	[JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
	[JsonPropertyName("wind_spd")]
	[JsonConverter(typeof(ParseStringConverter))]
	public long? WindSpd { get; set; }

	[JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
	[JsonPropertyName("oat")]
	[JsonConverter(typeof(ParseStringConverter))]
	public long? Oat { get; set; }
}
