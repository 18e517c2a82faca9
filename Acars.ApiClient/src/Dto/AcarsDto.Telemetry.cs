/*
 * Builds the flat JSON record the API takes for one recorded telemetry point of a flight report,
 * and reads the same shape back when deserializing. Create takes the report for its remote id and
 * its state, which gives the phase text. It takes the rest from the point: position, distance,
 * altitudes, speeds, fuel, transponder and times. It converts each measured value to a fixed unit,
 * rounds it and formats times as ISO 8601.
 */
using System.Text.Json.Serialization;
using Acars.Models.Client;
using Acars.Models.Client.Extensions;
using BRILEVIO.Utilities.Extensions;

namespace Acars.ApiClient.Dto;

public partial record AcarsDto
{
    [JsonPropertyName("id")]
    public string Id { get; set; } = "";

    [JsonPropertyName("pirep_id")]
    public string PirepId { get; set; } = "";

    [JsonPropertyName("log")]
    public string Log { get; set; } = "";

    [JsonPropertyName("lat")]
    public double Latitude { get; set; }

    [JsonPropertyName("lon")]
    public double Longitude { get; set; }

    [JsonPropertyName("heading")]
    public int Heading { get; set; }

    [JsonPropertyName("distance")]
    public double Distance { get; set; }

    [JsonPropertyName("altitude_agl")]
    public double AltitudeAGL { get; set; }

    [JsonPropertyName("altitude_msl")]
    public double AltitudeMSL { get; set; }

    [JsonPropertyName("vs")]
    public double VerticalSpeed { get; set; }

    [JsonPropertyName("gs")]
    public double GroundSpeed { get; set; }

    [JsonPropertyName("ias")]
    public double IndicatedAirspeed { get; set; }

    [JsonPropertyName("fuel")]
    public double FuelQuantity { get; set; }

    [JsonPropertyName("transponder")]
    public uint Transponder { get; set; }

    [JsonPropertyName("sim_time")]
    public string SimTime { get; set; } = "";

    /// <summary>
    /// The JSON name is "status", but the value is the phase text taken from the report's state,
    /// not from the point.
    /// </summary>
    [JsonPropertyName("status")]
    public string Phase { get; set; } = "";

    [JsonPropertyName("created_at")]
    public string CreatedAt { get; set; } = "";

    [JsonPropertyName("updated_at")]
    public string UpdatedAt { get; set; } = "";

    public static AcarsDto Create(Pirep pirep, AcarsTelemetryPoint acarsTelemetryPoint)
    {
        // Coordinates keep 5 decimals and other measured values keep 2, so 51.4700234 becomes
        // 51.47002. The invariant culture keeps the id text free of the machine's locale. A null
        // log becomes an empty string.
        AcarsDto acarsDto = new()
        {
            Id = acarsTelemetryPoint.ExportId.ToString(System.Globalization.CultureInfo.InvariantCulture),
            PirepId = pirep.RemoteId.Value,
            Log = acarsTelemetryPoint.Log ?? string.Empty,
            Latitude = Math.Round(acarsTelemetryPoint.Latitude, 5),
            Longitude = Math.Round(acarsTelemetryPoint.Longitude, 5),
            Heading = acarsTelemetryPoint.Heading,
            Distance = Math.Round(acarsTelemetryPoint.Distance.NauticalMiles, 2),
            AltitudeAGL = Math.Round(acarsTelemetryPoint.AcarsData.GroundAltitude.Feet, 2),
            AltitudeMSL = Math.Round(acarsTelemetryPoint.AcarsData.PlaneAltitude.Feet, 2),
            VerticalSpeed = Math.Round(acarsTelemetryPoint.AcarsData.VerticalSpeed.FeetPerMinute, 2),
            GroundSpeed = Math.Round(acarsTelemetryPoint.AcarsData.GroundSpeed.Knots, 2),
            IndicatedAirspeed = Math.Round(acarsTelemetryPoint.AcarsData.IndicatedAirspeed.Knots, 2),
            FuelQuantity = Math.Round(acarsTelemetryPoint.AcarsData.FuelQuantity.Pounds, 2),
            Transponder = acarsTelemetryPoint.TransponderCode,
            SimTime = acarsTelemetryPoint.SimTime.ToIso8601(),
            Phase = pirep.State.StateAdrepText(),
            CreatedAt = acarsTelemetryPoint.CreatedAt.ToIso8601(),
            UpdatedAt = acarsTelemetryPoint.CreatedAt.ToIso8601(),
        };

        return acarsDto;
    }
}
