/*
 * Holds one rule read from JSON. The local Id is never serialized, while the JSON "id" string
 * fills RemoteId.
 */
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;
using BRILEVIO.Utilities.Json.Converters;

namespace Acars.Models.Remote;

public class Rule : Model
{
	[JsonIgnore(Condition = JsonIgnoreCondition.Always)]
	public int Id { get; set; }

	[JsonPropertyName("id")]
	[MaxLength(50)]
	public string RemoteId { get; set; } = "";

	[JsonPropertyName("has_parameter")]
	public bool HasParameter { get; set; }

	[JsonPropertyName("parameter")]
	[JsonConverter(typeof(NullToDefaultIntConverter))]
	public int Parameter { get; set; }

	[JsonPropertyName("points")]
	[JsonConverter(typeof(NullToDefaultIntConverter))]
	public int Points { get; set; }

	[JsonPropertyName("repeatable")]
	public bool Repeatable { get; set; }

	/// <summary>
	/// Starts at 5, so JSON with no "delay" key leaves 5 here, while the other integer fields start
	/// at 0.
	/// </summary>
	[JsonPropertyName("delay")]
	[JsonConverter(typeof(NullToDefaultIntConverter))]
	public int DelayTime { get; set; } = 5;

	[JsonPropertyName("cooldown")]
	[JsonConverter(typeof(NullToDefaultIntConverter))]
	public int Cooldown { get; set; }
}
