/*
 * Update record whose Version comes from a static counter shared by all instances, giving
 * increasing numbers starting at 1.
 */
using Acars.Models.Client;

namespace Acars.Background.WorkItems;

public sealed record PirepUpdateWorkItem(
    Pirep Snapshot,
    Action<Pirep> Mutation,
    bool IsCritical) : IBackgroundWorkItem
{
    private static long _versionCounter = 0;

    public DateTimeOffset CreatedAt { get; } = DateTimeOffset.UtcNow;
    public long Version { get; } = Interlocked.Increment(ref _versionCounter);
}
