using System.Text.Json.Serialization;

namespace Acars.Models.SimBrief;

/// <summary>
/// The "text" section of a JSON plan; PlanHtml is the briefing shown to the pilot.
/// </summary>
public class BriefingText
{
    [JsonPropertyName("plan_html")] public string PlanHtml { get; set; } = "";
}
