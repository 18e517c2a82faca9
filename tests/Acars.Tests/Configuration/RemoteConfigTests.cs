/*
 * Tests how the client reads and downloads its remote configuration. RemoteConfiguration.Parse
 * must accept the same settings either as plain JSON or wrapped with a checksum, and must reject a
 * wrapped text whose checksum does not match. The Checksummed helper builds the wrapped form: a
 * 16-digit lowercase hex XxHash64 of the base64 text, followed by that base64.
 * ConfigDownloader.DownloadConfig is tested against a one-shot HttpListener on a free loopback
 * port that serves an in-memory zip.
 */
using System.IO.Compression;
using System.IO.Hashing;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Acars.Configuration;
using Nuke.Common.IO;

namespace Acars.Tests.Configuration;

public class RemoteConfigTests
{
    /// <summary>
    /// One JSON body sets all three values the parse test reads back, so both encodings can be
    /// checked against the same expectations.
    /// </summary>
    private const string Json = """{"acars":{"key":"k1","hkey":"h1"},"urls":{"scripts":"http://127.0.0.1/scripts/stable.zip"}}""";

    [Fact]
    public void Remote_configuration_is_parsed_as_plain_json_and_as_checksummed_base64()
    {
        foreach (var text in new[] { Json, Checksummed(Json) })
        {
            var config = RemoteConfiguration.Parse(text);
            Assert.Equal("k1", config.Acars.Key);
            Assert.Equal("h1", config.Acars.HttpKey);
            Assert.Equal("http://127.0.0.1/scripts/stable.zip", config.Urls.ScriptsUrl);
        }
    }

    [Fact]
    public void A_corrupt_remote_configuration_is_refused()
    {
        // This keeps the 16-character hash prefix and replaces the last four base64 characters, so
        // the body no longer matches its hash.
        var tampered = Checksummed(Json)[..^4] + "AAAA";

        var ex = Assert.Throws<ArgumentException>(() => RemoteConfiguration.Parse(tampered));
        Assert.Contains("checksum", ex.Message);
        // a checksum that matches a JSON null body is refused too
        Assert.Throws<ArgumentException>(() => RemoteConfiguration.Parse(Checksummed("null")));
    }

    private static string Checksummed(string json)
    {
        // The hash covers the ASCII bytes of the base64 text, not the UTF-8 JSON inside it.
        var base64 = Convert.ToBase64String(Encoding.UTF8.GetBytes(json));
        return XxHash64.HashToUInt64(Encoding.ASCII.GetBytes(base64)).ToString("x16") + base64;
    }

    [Fact]
    public async Task A_config_zip_is_unpacked_into_the_scripts_folder()
    {
        var scripts = AbsolutePath.Create(Path.Combine(Path.GetTempPath(), "acars-scripts-" + Guid.NewGuid()));
        Directory.CreateDirectory(scripts);
        // This file is left over from an earlier package; the assertion at the end expects the
        // download to remove it, so the folder is replaced and not merged.
        File.WriteAllText(scripts / "old.js", "// from an earlier package");
        var zip = new MemoryStream();
        // leaveOpen is true because disposing the archive writes the zip's central directory into
        // the MemoryStream, which must stay open to be read with ToArray.
        using (var archive = new ZipArchive(zip, ZipArchiveMode.Create, true))
        {
            using (var w = new StreamWriter(archive.CreateEntry("package.json").Open())) w.Write("""{"name":"stable"}""");
            using (var w = new StreamWriter(archive.CreateEntry("rules/speed.js").Open())) w.Write("// rule");
        }
        var port = FreePort();
        using var listener = new HttpListener();
        listener.Prefixes.Add($"http://127.0.0.1:{port}/");
        listener.Start();
        // A random file name lets the test check afterwards that no file with this name is left in
        // the temp folder.
        var name = $"scripts-{Guid.NewGuid():N}.zip";
        // The listener answers exactly one request, so the download must fetch the zip in a single
        // GET.
        var serve = Task.Run(async () =>
        {
            var context = await listener.GetContextAsync();
            context.Response.ContentType = "application/zip";
            await context.Response.OutputStream.WriteAsync(zip.ToArray());
            context.Response.Close();
        });

        try
        {
            var ok = await ConfigDownloader.DownloadConfig(new Uri($"http://127.0.0.1:{port}/{name}"), scripts);
            // Awaiting serve makes any exception raised while serving show up in the test.
            await serve;

            Assert.True(ok);
            Assert.Equal("""{"name":"stable"}""", File.ReadAllText(scripts / "package.json"));
            Assert.True(File.Exists(scripts / "rules" / "speed.js"));
            Assert.False(File.Exists(scripts / "old.js"));
            Assert.False(File.Exists(Path.Combine(Path.GetTempPath(), name)));
        }
        finally
        {
            Directory.Delete(scripts, true);
        }
    }

    private static int FreePort()
    {
        // Port 0 asks the OS for any free loopback port. The listener is released on dispose, so
        // the number can be handed to HttpListener.
        using var l = new TcpListener(IPAddress.Loopback, 0);
        l.Start();
        return ((IPEndPoint)l.LocalEndpoint).Port;
    }
}
