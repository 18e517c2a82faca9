// The stand-in servers: one ASP.NET Core program that stands in for every outside server the client
// talks to (airline website API, airport data API, SimBrief, CDN, Replane, and the ones other parts
// plug in below). Each stand-in listens on its own loopback port from appsettings.json ("Ports") and
// reads its data from the data/ folder. Start it with `dotnet run --project stubs/Servers`; tests
// start it in-process with StandInServers.Build(["--FreePorts=true"]) and StartAsync().
using System.Net;
using System.Net.Sockets;

namespace StandIns;

public static class StandInServers
{
    public static async Task Main(string[] args) => await Build(args).RunAsync();

    /// <summary>
    /// Builds the program. With FreePorts=true every port is replaced by a free loopback port, which
    /// is written back to the configuration ("Ports:Name"); read it with <see cref="Url"/>.
    /// </summary>
    public static WebApplication Build(string[] args, string? dataDir = null)
    {
        var root = Path.Combine(AppContext.BaseDirectory, "StandInServers");
        var builder = WebApplication.CreateBuilder(new WebApplicationOptions { Args = args, ContentRootPath = root });
        builder.Configuration["DataDir"] = dataDir ?? builder.Configuration["DataDir"] ?? Path.Combine(root, "data");

        var tcpOnly = builder.Configuration.GetSection("TcpPorts").Get<string[]>() ?? [];
        var urls = new List<string>();
        foreach (var port in builder.Configuration.GetSection("Ports").GetChildren().ToList())
        {
            if (builder.Configuration.GetValue<bool>("FreePorts"))
                builder.Configuration[$"Ports:{port.Key}"] = FreePort().ToString();
            if (!tcpOnly.Contains(port.Key))
                urls.Add($"http://127.0.0.1:{builder.Configuration[$"Ports:{port.Key}"]}");
        }
        builder.WebHost.UseUrls(urls.ToArray());

        // The X-Plane plugin speaks TCP, not HTTP.
        builder.Services.AddHostedService<XPlanePluginStandIn>();

        var app = builder.Build();
        app.MapAirlineApi();
        app.MapAirportData();
        app.MapSimBrief();
        app.MapCdn();
        app.MapReplane();
        app.MapNakama();
        app.MapKeygen();

        return app;
    }

    /// <summary>The endpoints of one stand-in, answering only on its own port.</summary>
    public static RouteGroupBuilder StandIn(this WebApplication app, string name) =>
        app.MapGroup("").RequireHost($"*:{app.Configuration[$"Ports:{name}"]}");

    /// <summary>Loopback base URL of a stand-in, e.g. http://127.0.0.1:5101.</summary>
    public static string Url(this IConfiguration configuration, string name) =>
        $"http://127.0.0.1:{configuration[$"Ports:{name}"]}";

    /// <summary>A file of the data folder.</summary>
    public static string DataPath(this IConfiguration configuration, params string[] parts) =>
        Path.Combine([configuration["DataDir"]!, .. parts]);

    private static int _lastPort = Random.Shared.Next(20000, 30000);

    // Taken below the system's ephemeral range (32768 and up), so that no outgoing connection and no other set of
    // stand-ins started in the same process takes the port between this check and the server's bind.
    private static int FreePort()
    {
        while (true)
        {
            var port = Interlocked.Increment(ref _lastPort);
            try
            {
                using var listener = new TcpListener(IPAddress.Loopback, port);
                listener.Start();
                return port;
            }
            catch (SocketException)
            {
            }
        }
    }
}
