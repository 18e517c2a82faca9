using Acars.Models.Client.Enums;
using Acars.Models.SimClient;

namespace Acars.Background.WorkItems;

public sealed record PhaseChangeCallbackWorkItem(
    PirepState NewState,
    PirepState OldState,
    AcarsDataRequest Data) : IBackgroundWorkItem
{
    /// <summary>
    /// Critical items bypass the version guard in the pirep worker.
    /// </summary>
    public bool IsCritical => true; // Phase transitions driven by Jint callbacks must not be lost
    public DateTimeOffset CreatedAt { get; } = DateTimeOffset.UtcNow;
}
