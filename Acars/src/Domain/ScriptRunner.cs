/*
 * Collects script files from a set of directories and hands them to the base engine's loader.
 * LoadScriptsFromPaths stores the paths, logs and skips any directory that does not exist, and
 * gathers files from the rest through GetFiles. It then calls LoadScripts while holding a one-slot
 * semaphore, so concurrent calls load one after another. An empty file list is logged but still
 * passed on to LoadScripts.
 */
using System.Xml.Schema;
using Acars.Models.Client.Mappers;
using Acars.Domain.Scripting;
using Nuke.Common.IO;
using Serilog;
using VSE;
using VSE.Storage;


namespace Acars.Domain;

public class ScriptRunner : JintEngine
{
    private readonly SemaphoreSlim ScriptReadSemaphore = new SemaphoreSlim(1,1);

    protected ScriptRunner(IScriptStorage scriptStorage) : base(scriptStorage)
    {
    }
    
    /// <summary>
    /// Acars client mapper class
    /// </summary>
    protected AcarsMapper _acarsMapper { get; set; }
    
    protected AcarsUtils _acarsUtils { get; set; }
    
    /// <summary>
    /// The paths we search in for loading JavaScript files
    /// </summary>
    protected AbsolutePath[] Paths { get; set; }

    protected void LoadScriptsFromPaths(AbsolutePath[] paths)
    {
        // Stored before the existence checks, so Paths keeps directories that were skipped as
        // missing.
        Paths = paths;
        var files = new List<AbsolutePath>();

        foreach (var path in Paths)
        {
            if (!path.DirectoryExists())
            {
                Log.Error("No path found: {path}", path);
                continue;
            }

            files.AddRange(GetFiles(path));
        }

        if (files.Count == 0)
        {
            Log.Information("No scripts found in any of the paths to load");
        }
        // Released in finally so a throwing LoadScripts cannot leave later loads blocked forever.
        ScriptReadSemaphore.Wait();
        try
        {
            LoadScripts(files);
        }
        finally
        {
            ScriptReadSemaphore.Release();
        }
    }
    
    public void Stop() {}
}
