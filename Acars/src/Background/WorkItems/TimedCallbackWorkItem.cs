using Acars.Models.SimClient;

namespace Acars.Background.WorkItems;

public sealed record TimedCallbackWorkItem(
    AcarsDataRequest Data,
    AcarsDataRequest PrevData) : IBackgroundWorkItem
{
    /// <summary>
    /// Non-critical: it may be skipped without loss.
    /// </summary>
    public bool IsCritical => false; // Timed callbacks are polled; a skipped one self-corrects next cycle
    public DateTimeOffset CreatedAt { get; } = DateTimeOffset.UtcNow;
}
