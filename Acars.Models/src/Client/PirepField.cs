/*
 * Describes a custom PIREP field. JSON maps the remote id, required flag, name, slug and pirep
 * source, while the local Id, Value, Exported and FromFlight stay out of JSON.
 * PirepFieldCollection.Add merges fields by Name using Value and Exported.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;
using BRILEVIO.Utilities.Extensions;

namespace Acars.Models.Client;

[Table("pirep_fields")]
public class PirepField : Model
{
    [JsonIgnore(Condition = JsonIgnoreCondition.Always)]
    public int Id { get; set; }

    [JsonPropertyName("id")]
    public int RemoteId { get; set; }

    [JsonPropertyName("required")]
    public bool Required { get; set; }

    [JsonPropertyName("name")]
    [MaxLength(50)]
    public string Name { get; set; } = "";

    [JsonPropertyName("slug")]
    [MaxLength(50)]
    public string Slug { get; set; } = "";

    [JsonIgnore]
    [MaxLength(50)]
    public string Value { get; set; } = "";

    [JsonPropertyName("pirep_source")]
    [NotMapped]
    public int PirepSource { get; set; }

    [JsonIgnore]
    public bool Exported { get; set; }

    [JsonIgnore]
    public bool FromFlight { get; set; }

    /// <summary>
    /// Builds a field from a name/value pair and derives Slug from the name. RemoteId stays 0, so
    /// looking it up by id in PirepFieldCollection finds nothing.
    /// </summary>
    public static PirepField Create(string key, string value)
    {
        return new PirepField
        {
            Name = key,
            Slug = key.ToSlug(),
            Value = value,
            Exported = false
        };
    }
}
