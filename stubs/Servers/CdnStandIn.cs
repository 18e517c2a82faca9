// Stand-in for the client's CDN (scripts archive, remote config, airline logos and banners): hands
// out the files of data/cdn/. A request for X.zip with no such file but a folder X gets that folder
// zipped, so the scripts archive is kept as plain files.
using System.IO.Compression;
using Microsoft.AspNetCore.StaticFiles;

namespace StandIns;

public static class CdnStandIn
{
    public static void MapCdn(this WebApplication app)
    {
        var root = Path.GetFullPath(app.Configuration.DataPath("cdn"));
        var types = new FileExtensionContentTypeProvider();
        app.StandIn("Cdn").MapGet("/{**path}", (string path) =>
        {
            var file = Path.GetFullPath(Path.Combine(root, path));
            if (!file.StartsWith(root + Path.DirectorySeparatorChar))
                return Results.NotFound();
            if (File.Exists(file))
                return Results.File(file, types.TryGetContentType(file, out var type) ? type : "application/octet-stream");
            var folder = Path.ChangeExtension(file, null);
            if (file.EndsWith(".zip") && Directory.Exists(folder))
            {
                var zip = new MemoryStream();
                ZipFile.CreateFromDirectory(folder, zip);
                return Results.Bytes(zip.ToArray(), "application/zip");
            }
            return Results.NotFound();
        });
    }
}
