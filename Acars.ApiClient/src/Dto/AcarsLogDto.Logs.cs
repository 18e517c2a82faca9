/*
 * Sends a batch of telemetry points and keeps, as log entries, just the points that carry log
 * text.
 */
using System.Text.Json.Serialization;
using Acars.Models.Client;

namespace Acars.ApiClient.Dto;

public partial record AcarsLogDto : AbstractAcarsUpdate
{
    [JsonPropertyName("logs")]
    public AcarsDto[] Logs { get; set; }

    [JsonConstructor]
    public AcarsLogDto()
    {
        // Without a "logs" key in the JSON, Logs is an empty array rather than null.
        Logs = Array.Empty<AcarsDto>();
    }

    public AcarsLogDto(Pirep pirep, AcarsTelemetryPoint[] points)
    {
        Acars = points;
        // Points with a null or empty log are skipped, while Acars still keeps every point.
        Logs = points
            .Where(x => !string.IsNullOrEmpty(x.Log))
            .Select<AcarsTelemetryPoint, AcarsDto>((acars) => AcarsDto.Create(pirep, acars))
            .ToArray();
    }
}
