/*
 * Common shape of queued work: a criticality flag and a creation time.
 */
namespace Acars.Background.WorkItems;

public interface IBackgroundWorkItem
{
    bool IsCritical { get; }
    DateTimeOffset CreatedAt { get; }
}
