using Acars.Models.SimClient;

namespace Acars.Background.WorkItems;

public sealed record RulesEvaluationWorkItem(
    AcarsDataRequest Data,
    AcarsDataRequest PrevData) : IBackgroundWorkItem
{
    /// <summary>
    /// Non-critical: it may be skipped without loss.
    /// </summary>
    public bool IsCritical => false; // Rules are re-evaluated every cycle; a skipped one self-corrects
    public DateTimeOffset CreatedAt { get; } = DateTimeOffset.UtcNow;
}
