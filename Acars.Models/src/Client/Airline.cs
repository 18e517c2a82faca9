/*
 * Holds an airline read from JSON, where the JSON "id" goes to RemoteId. Ident is a display string
 * built on the first read and cached.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Acars.Models.Keys;
using System.Text.Json;
using System.Text.Json.Serialization;
using BRILEVIO.Utilities.Json.Converters;

namespace Acars.Models.Client;

public class Airline : Model
{
    #region Json
    [JsonIgnore(Condition = JsonIgnoreCondition.Always)]
    public int Id { get; set; }

    [JsonPropertyName("id")]
    public int RemoteId { get; set; }
    [MaxLength(5)]
    [JsonPropertyName("iata")]
    public string IATA { get; set; } = "";
    [MaxLength(5)]
    [JsonPropertyName("icao")]
    public string ICAO { get; set; } = "";
    [MaxLength(50)]
    [JsonPropertyName("name")]
    public string Name { get; set; } = "";

    [JsonIgnore]
    [NotMapped]
    public string Ident
    {
        // With IATA "AB" and Name "Air B" this gives "AB - Air B". When IATA is empty, ICAO is
        // used. Once the result is cached, later changes to IATA, ICAO or Name do not change it.
        get => _Ident = string.IsNullOrEmpty(_Ident)
            ? (!string.IsNullOrEmpty(IATA) ? IATA : ICAO) + " - " + Name
            : _Ident;
    }
    [JsonIgnore] private string _Ident = "";

    #endregion

}
