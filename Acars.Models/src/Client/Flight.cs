/*
 * Holds a scheduled flight read from JSON, including its airline, aircraft, subfleets, SimBrief
 * data and a free-form fields dictionary. The remote id is a string here, while the local Id is
 * never serialized. Several read-only properties turn the raw values into display text: distance
 * in nautical miles, flight time and SimBrief presence. AircraftList flattens the subfleets into
 * one sorted list of aircraft. While doing so it calls SetSubfleet on each aircraft and attaches
 * its subfleet's fares, so reading it changes the aircraft objects it returns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Text.Json.Serialization;
using BRILEVIO.Utilities.Extensions;
using BRILEVIO.Utilities.Json.Converters;

namespace Acars.Models.Client;

public class Flight : Model
{
    #region Json

    [JsonIgnore(Condition = JsonIgnoreCondition.Always)]
    public int Id { get; set; }

    [JsonPropertyName("id")]
    [MaxLength(50)]
    public string RemoteId { get; set; } = "";

    [JsonPropertyName("ident")]
    [MaxLength(50)]
    public string Ident { get; set; } = "";

    [JsonPropertyName("flight_number")]
    public int FlightNumber { get; set; }

    [JsonPropertyName("flight_type")]
    [MaxLength(5)]
    public string FlightType { get; set; } = "";

    [JsonPropertyName("route_code")]
    [MaxLength(25)]
    public string RouteCode { get; set; } = "";

    [JsonPropertyName("route_leg")]
    [JsonConverter(typeof(IntToStringConverter))]
    [MaxLength(25)]
    public string RouteLeg { get; set; } = "";

    [JsonPropertyName("dpt_airport_id")]
    [MaxLength(5)]
    public string DepartureICAO { get; set; } = "";

    [JsonPropertyName("arr_airport_id")]
    [MaxLength(5)]
    public string ArrivalICAO { get; set; } = "";

    [JsonPropertyName("alt_airport_id")]
    [MaxLength(5)]
    [DefaultValue("")]
    public string AltICAO { get; set; } = "";

    [JsonPropertyName("route")]
    [MaxLength(250)]
    [DefaultValue("")]
    public string Route { get; set; } = "";

    [JsonPropertyName("load_factor")]
    public float LoadFactor { get; set; } = 0.0f;

    [JsonPropertyName("load_factor_variance")]
    public float LoadFactorVariance { get; set; } = 0.0f;

    [JsonPropertyName("dpt_time")]
    [MaxLength(50)]
    public string DepartureTime { get; set; } = "";

    [JsonPropertyName("arr_time")]
    [MaxLength(50)]
    public string ArrivalTime { get; set; } = "";

    /// <summary>
    /// WhenWritingDefault leaves "level" out of the JSON output when it is 0.
    /// </summary>
    [JsonPropertyName("level")]
    [JsonConverter(typeof(NullToDefaultIntConverter))]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
    public int Level { get; set; }
    
    [JsonPropertyName("distance")]
    public DistanceDto Distance { get; set; } = new DistanceDto();

    [JsonPropertyName("flight_time")]
    public int FlightTime { get; set; } = 0;

    [JsonPropertyName("airline")]
    [NotMapped]
    public Airline? Airline { get; set; }

    [JsonPropertyName("aircraft")]
    [NotMapped]
    public Aircraft? Aircraft { get; set; }

    [JsonPropertyName("subfleets")]
    [NotMapped]
    public List<Subfleet> Subfleets { get; set; } = new();

    /// <summary>
    /// A null Distance gives "", zero gives "0", and any other value is formatted by UnitsNet with
    /// "f2" in the current culture.
    /// </summary>
    public string DistanceStr => Distance == null ? "" : (Distance.NauticalMiles == 0 ? "0" : UnitsNet.Length.FromNauticalMiles(Distance.NauticalMiles).ToString("f2", System.Globalization.CultureInfo.CurrentCulture));

    [JsonPropertyName("simbrief")]
    public SimBrief? SimBrief { get; set; }

    [JsonPropertyName("fields")]
    public Dictionary<string, string> Fields { get; set; } = new();

    /// <summary>
    /// A null Distance gives 0. Otherwise the nautical miles are rounded to two decimals, so
    /// 123.456 becomes 123.46.
    /// </summary>
    public double DistanceNauticalMiles => Distance == null ? 0: Math.Round(Distance.NauticalMiles, 2);
    public bool SimBriefExists => SimBrief is not null;
    public bool SimBriefDoesntExist => SimBrief is null;

    /// <summary>
    /// A new collection is built on every read, but it holds the same Aircraft instances from
    /// Subfleets. Each read therefore calls SetSubfleet and assigns Fares on them again.
    /// </summary>
    public AircraftCollection AircraftList
    {
        get
        {
            var aircraft = new AircraftCollection();

            // Guards against a null Subfleets list set by JSON.
            if (Subfleets is null) return aircraft;

            // Subfleets are ordered by Name and the aircraft inside each by Registration. For
            // example, subfleet "B" with N2 and N1 plus subfleet "A" with N3 yields N3, N1, N2.
            foreach (var subfleet in Subfleets.OrderBy(s => s.Name))
            {
                // Subfleets with no aircraft add nothing.
                if (subfleet.Aircraft is null || subfleet.Aircraft.Count == 0) continue;
                FareCollection fares;
                // When the subfleet has no fares, every one of its aircraft gets the same new
                // empty collection. Otherwise they share the subfleet's own fare list instance.
                if (subfleet.Fares is null || subfleet.Fares.Count == 0)
                    fares = new FareCollection();
                else
                    fares = subfleet.Fares;
                foreach (var ac in subfleet.Aircraft.OrderBy(a => a.Registration))
                {
                    ac.SetSubfleet(subfleet);
                    ac.Fares = fares;
                    aircraft.Add(ac);
                }
            }

            return aircraft;
        }
    }

    /// <summary>
    /// Zero minutes gives an empty string. Otherwise FlightTime is taken as minutes, so 95 becomes
    /// a TimeSpan of 1 h 35 min before HumanReadableTime formats it.
    /// </summary>
    [JsonIgnore]
    public string FlightTimeStr => FlightTime == 0
        ? ""
        : TimeSpan.FromMinutes(long.Parse(FlightTime + "")).HumanReadableTime(false);

    #endregion

   
}
