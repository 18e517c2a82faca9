/*
 * Turns file system events under chosen folders into an observable stream of FileChange records.
 * StartWatching adds one FileSystemWatcher per existing folder, and each feeds a shared subject.
 * OnFileChanged groups that subject by path and throttles each group. StartWatching can be called
 * again to add more folders. StopWatching disposes all the watchers, and Dispose then completes
 * the stream. The lock guards the watcher list across these calls.
 */
using System.Reactive.Linq;
using System.Reactive.Subjects;
using Nuke.Common.IO;
using Serilog;

namespace BRILEVIO.Utilities.IO.FileWatcher;

/// <summary>A changed, created, deleted or renamed file: its name and full path.</summary>
public record FileChange(string Name, string Path, WatcherChangeTypes ChangeType);

public interface IFileWatcher : IDisposable
{
    IObservable<FileChange> OnFileChanged { get; }
    void StartWatching(IEnumerable<AbsolutePath> paths);
    void StopWatching();
}

/// <summary>
/// Watches folders (with their subfolders) for file changes. Bursts of events for the same file (editors write a file
/// in several steps) are throttled to one notification after 500 ms of quiet.
/// </summary>
public class FileWatcher(string name) : IFileWatcher
{
    private static readonly TimeSpan Quiet = TimeSpan.FromMilliseconds(500);

    private readonly Subject<FileChange> _changes = new();
    private readonly List<FileSystemWatcher> _watchers = [];
    private readonly object _lock = new();

    public string Name { get; } = name;

    /// <summary>
    /// Each access builds a fresh pipeline. Per path, only the last event of a burst comes out:
    /// changes at 0, 100 and 200 ms give one notification at about 700 ms, while other paths are
    /// not held back.
    /// </summary>
    public IObservable<FileChange> OnFileChanged =>
        _changes.GroupBy(c => c.Path).SelectMany(g => g.Throttle(Quiet));

    public void StartWatching(IEnumerable<AbsolutePath> paths)
    {
        lock (_lock)
        {
            foreach (var path in paths)
            {
                if (!Directory.Exists(path))
                {
                    Log.Warning("FileWatcher {name}: no folder {path}", Name, path);
                    continue;
                }

                var watcher = new FileSystemWatcher(path)
                {
                    IncludeSubdirectories = true,
                    NotifyFilter = NotifyFilters.FileName | NotifyFilters.LastWrite | NotifyFilters.Size,
                };
                watcher.Changed += OnEvent;
                watcher.Created += OnEvent;
                watcher.Deleted += OnEvent;
                watcher.Renamed += OnEvent;
                watcher.EnableRaisingEvents = true;
                _watchers.Add(watcher);
                Log.Debug("FileWatcher {name}: watching {path}", Name, path);
            }
        }
    }

    /// <summary>
    /// Runs on the watchers' threads; a null Name falls back to the file name of the full path.
    /// </summary>
    private void OnEvent(object sender, FileSystemEventArgs e) =>
        _changes.OnNext(new FileChange(e.Name ?? System.IO.Path.GetFileName(e.FullPath), e.FullPath, e.ChangeType));

    public void StopWatching()
    {
        lock (_lock)
        {
            foreach (var watcher in _watchers)
            {
                watcher.EnableRaisingEvents = false;
                watcher.Dispose();
            }
            _watchers.Clear();
        }
    }

    public void Dispose()
    {
        // Watchers stop first so that no event reaches the subject after it completes.
        StopWatching();
        _changes.OnCompleted();
        _changes.Dispose();
    }
}
