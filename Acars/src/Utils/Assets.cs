/*
 * Downloads files into a profile's assets folder and deletes them by name.
 */
using Acars.Configuration;
using Flurl.Http;
using Serilog;

namespace Acars.Utils;

public static class Assets
{
    /// <summary>
    /// Returns the local path Flurl gives for the saved file, or "" when saving fails for an
    /// access, I/O or other non-HTTP error.
    /// </summary>
    public static async Task<string> DownloadAsset(string sourceUrl, Profile profile, string filename)
    {
        try
        {
            return await sourceUrl.DownloadFileAsync(profile.AssetsPath, filename);
        }
        catch (UnauthorizedAccessException e)
        {
            Log.Error("Could not download asset {sourceUrl} to {filename}, {error}", sourceUrl, filename, e);
            return "";
        }
        catch (IOException e)
        {
            Log.Error("Could not write {file}: {error}", filename, e);
            return "";
        }
        catch (FlurlHttpException)
        {
            // HTTP failures go back to the caller; this catch must stay above the general
            // Exception catch, or they would be logged and swallowed.
            throw;
        }
        catch (Exception e)
        {
            Log.Error("Error downloading {file}: {error}", filename, e);
            return "";
        }
    }

    public static void DeleteAsset(Profile profile, string fileName)
    {
        var path = profile.AssetsPath / fileName;
        // A missing file is skipped, so a second delete does nothing.
        if (File.Exists(path)) File.Delete(path);
    }
}
