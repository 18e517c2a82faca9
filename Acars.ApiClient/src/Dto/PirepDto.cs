/*
 * Maps a client-side Pirep into a JSON-ready record with snake_case property names, and declares a
 * wrapper for string fields returned under "data". Create reads the pirep's airline, aircraft,
 * airports, distances, fuel, times and fares and fills one PirepDto. Every PirepDto property skips
 * serialization when it holds its type's default value, so unset data never reaches the payload.
 * The result is null if mapping throws after the airline and aircraft checks.
 */
using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;
using Acars.Models.Client;
using Serilog;

namespace Acars.ApiClient.Dto
{
    public record PirepDto
    {
        /// <summary>
        /// Only a null Id is omitted from the JSON, because the default for string is null; Create
        /// supplies an empty string when the remote id is not initialized.
        /// </summary>
        [JsonPropertyName("id")]
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
        public string Id { get; set; }

        [JsonPropertyName("airline_id")]
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
        public int AirlineId { get; set; } = 0;

        [JsonPropertyName("aircraft_id")]
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
        public int AircraftId { get; set; } = 0;

        /// <summary>
        /// The empty-string initializer is replaced in Create by null when the pirep has no flight,
        /// which leaves flight_id out of the output.
        /// </summary>
        [JsonPropertyName("flight_id")]
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
        public string FlightId { get; set; } = "";

        [JsonPropertyName("simbrief_id")]
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
        public string SimBriefId { get; set; } = null;

        [JsonPropertyName("flight_number")]
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
        public int FlightNumber { get; set; } = 0;

        [JsonPropertyName("route_leg")]
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
        public string RouteLeg { get; set; } = "";
        
        [JsonPropertyName("route_code")]
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
        public string RouteCode { get; set; } = "";

        [JsonPropertyName("flight_type")]
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
        public string FlightType { get; set; }

        /// <summary>
        /// Doubles are omitted only when exactly 0, so a rounded value such as 0.004, which becomes
        /// 0.0, is also dropped.
        /// </summary>
        [JsonPropertyName("planned_distance")]
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
        public double PlannedDistance { get; set; } = 0;

        [JsonPropertyName("distance")]
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
        public double Distance { get; set; } = 0;

        [JsonPropertyName("status")]
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
        public string Status { get; set; } = null;
		
        [JsonPropertyName("dpt_airport_id")]
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
        public string DepartureAirport { get; set; } = null;
		
        [JsonPropertyName("arr_airport_id")]
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
        public string ArrivalAirport { get; set; } = null;

        [JsonPropertyName("alt_airport_id")]
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
        public string AltAirport { get; set; } = null;

        [JsonPropertyName("level")]
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
        public int FlightLevel { get; set; } = 0;

        [JsonPropertyName("route")]
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
        public string Route { get; set; } = "";

        [JsonPropertyName("planned_flight_time")]
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
        public int PlannedFlightTime { get; set; } = 0;
		
        /// <summary>
        /// An unset DateTime equals DateTime.MinValue, the default, so block_off_time is omitted
        /// until a time is assigned.
        /// </summary>
        [JsonPropertyName("block_off_time")]
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
        public DateTime BlocksOffTime { get; set; }
		
        [JsonPropertyName("block_on_time")]
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
        public DateTime BlocksOnTime { get; set; }
		
        [JsonPropertyName("flight_time")]
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
        public int FlightTime { get; set; } = 0;
		
        [JsonPropertyName("block_fuel")]
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
        public double FuelBlocksOff { get; set; } = 0;
		
        [JsonPropertyName("fuel_used")]
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
        public double FuelUsed { get; set; } = 0;
		
        [JsonPropertyName("landing_rate")]
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
        public double LandingRate { get; set; } = 0;
		
        [JsonPropertyName("score")]
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
        public int Score { get; set; } = 0;

        [JsonPropertyName("source_name")]
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
        public string SourceName { get; set; } = null;
		
        [JsonPropertyName("notes")]
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
        public string Notes { get; set; } = null;

        [JsonPropertyName("fares")]
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
        public List<FareDto> Fares { get; set; } = null;

        /// <summary>
        /// Converts a Pirep into a DTO. It throws ArgumentException when the airline or aircraft is
        /// missing. Any later failure is logged and yields null, so callers must check the result
        /// before sending it.
        /// </summary>
        public static PirepDto Create(Pirep pirep)
        {
	        // These checks sit outside the try block, so their exceptions reach the caller instead
	        // of being logged and swallowed.
	        if (pirep.Airline is null)
		        throw new ArgumentException("Airline can't be null", nameof(pirep));
	        if (pirep.Aircraft is null)
		        throw new ArgumentException("Aircraft can't be null", nameof(pirep));
	        
	        string id = pirep.RemoteId.IsInitialized() ? pirep.RemoteId.Value : "";
            try
            {
                // Distances, fuel and landing rate are rounded to two decimals with Math.Round's
                // default to-even rule, so 250.125 becomes 250.12 rather than 250.13.
                return new PirepDto
                {
                    Id = id,
                    AirlineId = pirep.Airline.RemoteId,
                    AircraftId = pirep.Aircraft.RemoteId,
                    FlightId = pirep.Flight?.RemoteId ?? null,
                    Status = pirep.Phase,
                    SimBriefId = pirep.SimbriefId,
                    FlightNumber = pirep.FlightNumber,
                    RouteCode = pirep.RouteCode ?? "",
                    RouteLeg = pirep.RouteLeg,
                    FlightType = pirep.FlightType,
                    Route = pirep.Route,
                    DepartureAirport = pirep.DepartureAirport?.ICAO ?? "",
                    ArrivalAirport = pirep.ArrivalAirport?.ICAO ?? "",
                    AltAirport = pirep.AltIcao,
                    PlannedDistance = Math.Round(pirep.PlannedDistance.NauticalMiles, 2),
                    Distance = Math.Round(pirep.Acars.GetDistance().NauticalMiles, 2),
                    FlightLevel = pirep.FlightLevel,
                    PlannedFlightTime = pirep.PlannedFlightTime,
                    BlocksOffTime = pirep.BlocksOffTimeReported.UtcDateTime,
                    BlocksOnTime = pirep.BlocksOnTimeReported.UtcDateTime,
                    FlightTime = pirep.FlightTime,
                    FuelBlocksOff = Math.Round(pirep.FuelBlocksOff?.Pounds ?? 0, 2),
                    FuelUsed = Math.Round(pirep.FuelUsed.Pounds, 2),
                    LandingRate = Math.Round(pirep.LandingRate.FeetPerMinute, 2),
                    Score = pirep.Score,
                    SourceName = pirep.SourceName,
                    Notes = pirep.Notes,
                    Fares = pirep.Fares.ConvertAll(FareDto.Create)
                };
            }
            catch (Exception e)
            {
                // The exception and a tag are written to the Serilog static logger, and execution
                // continues to the null return.
                Log.Error(e, "[PIREPDTO]");
            }

            return null;
        }
    }

    /// <summary>
    /// Deserialization target for a response whose "data" object maps string keys to string values.
    /// </summary>
    public class PirepFieldResponseDto
    {
        /// <summary>
        /// The initializer keeps Fields as an empty dictionary when the response has no "data" key;
        /// an explicit JSON null would still overwrite it with null.
        /// </summary>
        [JsonPropertyName("data")]
        public Dictionary<string, string> Fields { get; set; } = new Dictionary<string, string>();
    }
}
