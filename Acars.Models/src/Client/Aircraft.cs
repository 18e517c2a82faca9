/*
 * Holds an aircraft as read from JSON, where the JSON "id" goes to RemoteId and the local Id is
 * never serialized. SetSubfleet fills the airline id, subfleet name and display strings once the
 * owning subfleet is known.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Acars.Models.Keys;
using System.Text.Json;
using System.Text.Json.Serialization;
using BRILEVIO.Utilities.Json.Converters;

namespace Acars.Models.Client;

public class Aircraft : Model
{

    #region Json
    [JsonIgnore(Condition = JsonIgnoreCondition.Always)]
    public int Id { get; set; }
    [JsonPropertyName("id")]
    public int RemoteId { get; set; }
    [MaxLength(5)]
    [JsonPropertyName("icao")]
    public string Icao { get; set; } = "";
    [MaxLength(25)]
    [JsonPropertyName("name")]
    public string Name { get; set; } = "";
    [MaxLength(25)]
    [JsonPropertyName("ident")]
    public string Ident { get; set; } = "";
    [MaxLength(25)]
    [JsonPropertyName("type")]
    public string Type { get; set; } = "";
    [MaxLength(25)]
    [JsonPropertyName("status")]
    public string Status { get; set; } = "";
    [MaxLength(25)]
    [JsonPropertyName("registration")]
    public string Registration { get; set; } = "";
    /// <summary>
    /// Not mapped and not serialized; SetSubfleet sets it.
    /// </summary>
    [JsonIgnore]
    [NotMapped]
    public int AirlineId { get; set; }

  

    [MaxLength(50)]
    [JsonIgnore]
    public string SubfleetName { get; set; } = "";

    
    [MaxLength(50)]
    [JsonIgnore]
    public string DropdownAircraftName { get; set; } = "";
    
    #endregion
    
    [NotMapped]
    [JsonIgnore]
    public FareCollection Fares { get; set; } = new();
    /// <summary>
    /// Example with an empty Ident: Registration "N123AB", Name "Cessna", Icao "C172" gives "N123AB
    /// | Cessna  (C172)", with two spaces before the bracket, and the dropdown name uses the same
    /// text. If Ident is already set, the dropdown name is Ident, followed by " | Name" only when
    /// Name differs from Registration.
    /// </summary>
    public void SetSubfleet(Subfleet subfleet)
    {
        AirlineId = subfleet.AirlineId;
        SubfleetName = subfleet.Name;
        if (string.IsNullOrEmpty(Ident))
        {
            // The ",-6" alignment pads Registration on the right to at least six characters.
            Ident = $"{Registration,-6}" + (Registration != Name ? " | " + Name + " " : "")  + (!string.IsNullOrEmpty(Icao) ? " (" + Icao + ")": "");
            DropdownAircraftName = Ident;
            return;
        }
        DropdownAircraftName = Ident + (Name != Registration ? " | " + Name : "");
    }


}
