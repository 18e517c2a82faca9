/*
 * Sends a batch of telemetry points as positions, one entry for each point in input order.
 */
using System.Text.Json.Serialization;
using Acars.Models.Client;

namespace Acars.ApiClient.Dto;

public record AcarsPositionsDto : AbstractAcarsUpdate
{
    [JsonPropertyName("positions")]
    public AcarsDto[] Positions { get; set; }

    [JsonConstructor]
    public AcarsPositionsDto()
    {
        // Without a "positions" key in the JSON, Positions is an empty array rather than null.
        Positions = Array.Empty<AcarsDto>();
    }

    public AcarsPositionsDto(Pirep pirep, AcarsTelemetryPoint[] points)
    {
        Acars = points;
        Positions = points
            .Select<AcarsTelemetryPoint, AcarsDto>((pt) => AcarsDto.Create(pirep, pt))
            .ToArray();
    }
}
