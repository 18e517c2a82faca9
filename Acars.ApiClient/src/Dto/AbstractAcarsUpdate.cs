/*
 * Base record for update payloads whose telemetry points JSON skips; defaults to an empty
 * sequence.
 */
using Acars.Models.Client;
using BRILEVIO.Utilities.Json;
using System.Text.Json.Serialization;

namespace Acars.ApiClient.Dto;

public abstract record AbstractAcarsUpdate
{
    
    [JsonIgnore]
    public IEnumerable<AcarsTelemetryPoint> Acars { get; init; } = [];
}
