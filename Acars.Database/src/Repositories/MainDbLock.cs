namespace Acars.Database.Repositories;

/// <summary>
/// Process-wide write lock for MainDbContext. Shared by every repository that
/// opens a MainDbContext so that writes to the same SQLite file are serialised.
/// </summary>
internal static class MainDbLock
{
    /// <summary>
    /// Starts at one free slot with a maximum of one, so it acts as a mutex; it must be released
    /// exactly once per successful wait.
    /// </summary>
    internal static readonly SemaphoreSlim WriteLock = new(1, 1);
}
