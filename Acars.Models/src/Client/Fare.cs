/*
 * Holds a fare class read from JSON, where the JSON "id" goes to RemoteId. Capacity and Count are
 * always written to JSON, even when they are zero. Value writes through to Count, and Title builds
 * a display string.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Acars.Models.Client.Enums;
using System.Text.Json.Serialization;
using BRILEVIO.Utilities.Json.Converters;

namespace Acars.Models.Client;

[Table("fares")]
public class Fare : Model
{
 

    #region Json

    [JsonIgnore(Condition = JsonIgnoreCondition.Always)]
    public int Id { get; set; }

    [JsonPropertyName("id")]
    public int RemoteId { get; set; }

    [JsonPropertyName("code")]
    [MaxLength(5)]
    public string Code { get; set; } = "";

    [JsonPropertyName("name")]
    [MaxLength(50)]
    public string Name { get; set; } = "";

    [JsonPropertyName("notes")]
    [MaxLength(1000)]
    public string Notes { get; set; } = "";

    [JsonPropertyName("type")]
    
    public FareType Type { get; set; }
    [JsonPropertyName("capacity")]
    [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
    public int Capacity { get; set; } = 0;

    /// <summary>
    /// Starts at int.MinValue. Only the Value setter changes it, so a Count read from JSON leaves
    /// Value at int.MinValue until Value is assigned.
    /// </summary>
    private int _value = int.MinValue;
    [JsonPropertyName("count")]
    [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
    public int Count { get; set; }

    [JsonIgnore]
    public int Value {
        get => _value;
        set
        {
            // Setting Value also sets Count. Setting Count alone does not change Value.
            _value = value;
            Count = value;
        }
    }

    [JsonIgnore]
    [NotMapped]
    public string Title => $"{Name} - {Type.ToStringFast()} (max: {Capacity})";


    /// <summary>
    /// Two fares are equal here when their RemoteId matches; names and counts are ignored.
    /// </summary>
    protected bool Equals(Fare other)
    {
        return RemoteId == other.RemoteId;
    }
    #endregion

        
}
