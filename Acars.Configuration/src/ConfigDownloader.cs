/*
 * Downloads an archive into the system temp directory, unpacks it into a destination directory
 * that is emptied first, and then deletes the archive. DownloadConfig runs these steps in order.
 * It returns false when no local file results, and it logs and rethrows extraction errors.
 */
using Flurl.Http;
using Nuke.Common.IO;
using Serilog;
using SharpCompress.Common;
using SharpCompress.Readers;

namespace Acars.Configuration;

public class ConfigDownloader
{
    public static async Task<bool> DownloadConfig(Uri url, AbsolutePath destination)
    {
        AbsolutePath localPath = await DownloadArchive(url);
        if (string.IsNullOrEmpty(localPath))
        {
            return false;
        }

        Log.Verbose("Downloaded {url} to {path}", url, localPath);

        if (!File.Exists(localPath))
        {
            Log.Information("File not downloaded, skipping, url={Url}", url);
            return false;
        }
        
        try
        {
            await ExtractAllFiles(localPath, destination);
        }
        catch (Exception e)
        {
            Log.Error("Error extracting zip file: {0}", e.Message);
            throw;
        }
        
        return true;
    }

    protected static async Task<AbsolutePath> DownloadArchive(Uri uri)
    {
        var tempPath = Path.GetTempPath();
        try
        {
            // Flurl chooses the file name inside the temp directory and returns the saved path.
            return AbsolutePath.Create(await uri.DownloadFileAsync(tempPath));
        }
        catch (FlurlHttpException e)
        {
            Log.Error(e, "Error downloading file from {url}", uri);
            // Each handled failure is logged, then wrapped in a plain Exception, so callers see
            // one exception type.
            throw new Exception("Error downloading: " + e.Message, e.InnerException);
        }
        catch (UnauthorizedAccessException e)
        {
            Log.Error(e, "Could not write to base directory");
            throw new Exception("Could not write to base directory", e);
        }
        catch (IOException e)
        {
            Log.Error(e, "Could not write to {path}", tempPath);
            throw new Exception("Could not write to " + tempPath, e);
        }
    }

    protected static async Task ExtractAllFiles(AbsolutePath zipPath, AbsolutePath destination)
    {
        // Emptying first keeps files from a previous config from mixing with the new one.
        destination.CreateOrCleanDirectory();
        await using (var stream = File.OpenRead(zipPath))
        {
            var reader = await ReaderFactory.OpenAsyncReader(stream);
            await reader.WriteAllToDirectoryAsync(destination, new ExtractionOptions(true, true));
        }

        // check if the package.json file exists
        if (!File.Exists(destination / "package.json"))
        {
            // A missing package.json only warns; the download still reports success.
            Log.Warning("No package.json found in custom config, the zip file may not be properly formatted");
        }

        // delete zip file
        try
        {
            // Deletion errors are swallowed because extraction has already succeeded.
            File.Delete(zipPath);
        }
        catch (Exception)
        {
            // ignore
        }
    }
}
