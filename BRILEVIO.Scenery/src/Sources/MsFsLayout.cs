/*
 * Holds the deserialized form of a JSON layout document: a "content" array whose entries have a
 * path, an optional size and an optional date. The shared options skip comments and accept
 * trailing commas.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using Macross.Json.Extensions;

namespace BRILEVIO.Scenery.Sources;

[SuppressMessage("ReSharper", "InconsistentNaming")]
internal sealed record MsFsLayout
{
	/// <summary>
	/// Default deserializer options. Basically: Allow trailing commas 
	/// </summary>
	public static readonly JsonSerializerOptions DeserializerOptions = new()
		                                                                   {
			                                                                   ReadCommentHandling =
				                                                                   JsonCommentHandling.Skip,
			                                                                   AllowTrailingCommas = true
		                                                                   };

	/// <summary>
	/// Defaults to an empty array, so code reading it need not handle null when the JSON has no
	/// "content" property.
	/// </summary>
	[JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
	[JsonPropertyName("content")]
	public MsFsLayoutContent[] Content { get; set; } = [];

	public sealed record MsFsLayoutContent
	{
		[JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
		[JsonPropertyName("path")]
		public string Path { get; set; } = "";

		/// <summary>
		/// Size and Date are nullable, so entries without them stay null and these properties are
		/// omitted when serializing.
		/// </summary>
		[JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
		[JsonPropertyName("size")]
		public long? Size { get; set; }

		[JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
		[JsonPropertyName("date")]
		public double? Date { get; set; }
	}
}
