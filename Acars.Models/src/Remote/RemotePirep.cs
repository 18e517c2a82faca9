/*
 * A PIREP as the server returns it, with its position and related aircraft, airline and user
 * objects nested inside. Those nested objects are nullable, so each stays null when its key is
 * absent.
 */
using System.Text.Json.Serialization;
using Acars.Models.Client;
using Acars.Models.Keys;
using Acars.Models.Remote.Enums;

namespace Acars.Models.Remote;

public class RemotePirep
{
    /// <summary>
    /// Builds a fresh PirepId from the string Id on every read. JsonIgnore keeps it out of
    /// serialization, so only the string id travels over the wire.
    /// </summary>
    [JsonIgnore]
    public PirepId RemoteId => PirepId.From(Id);
    [JsonPropertyName("id")] public string Id { get; set; } = "";

    [JsonPropertyName("flight_number")]
    public string FlightNumber { get; set; } = "";

    [JsonPropertyName("route_leg")]
    public string RouteLeg { get; set; } = "";

    [JsonPropertyName("route_code")]
    public string RouteCode { get; set; } = "";

    [JsonPropertyName("dpt_airport_id")]
    public string DepartureIcao { get; set; } = "";

    [JsonPropertyName("arr_airport_id")]
    public string ArrivalIcao { get; set; } = "";

    [JsonPropertyName("distance")] public DistanceDto? Distance { get; set; }

    [JsonPropertyName("aircraft")] public Aircraft? Aircraft { get; set; }

    [JsonPropertyName("airline")] public Airline? Airline { get; set; }

    [JsonPropertyName("position")] public RemoteAcars? Position { get; set; }

    /// <summary>
    /// No initializer, so a missing "state" leaves the enum at its zero value.
    /// </summary>
    [JsonPropertyName("state")] public PirepStatus PirepStatus { get; set; }

    [JsonPropertyName("user")] public User? User { get; set; }
}
