// Stand-in for the Replane remote-config server. GET /api/sdk/v1/stream (Authorization: Bearer
// {ReplaneSdkKey}) is a server-sent event stream: the configs of data/replane.json as one JSON object
// {name: value}, sent again whenever the file changes. "{Name}" in the file becomes the loopback URL
// of that stand-in (e.g. "{Cdn}" -> http://127.0.0.1:5104), so the configs point at the other
// stand-ins.
using System.Text.RegularExpressions;

namespace StandIns;

public static class ReplaneStandIn
{
    public static void MapReplane(this WebApplication app)
    {
        var file = app.Configuration.DataPath("replane.json");
        app.StandIn("Replane").MapGet("/api/sdk/v1/stream", async (HttpContext ctx, IHostApplicationLifetime lifetime) =>
        {
            using var stop = CancellationTokenSource.CreateLinkedTokenSource(ctx.RequestAborted, lifetime.ApplicationStopping);
            if (ctx.Request.Headers.Authorization != $"Bearer {app.Configuration["ReplaneSdkKey"]}")
            {
                ctx.Response.StatusCode = 401;
                return;
            }
            ctx.Response.ContentType = "text/event-stream";
            var sent = DateTime.MinValue;
            try
            {
                while (!stop.IsCancellationRequested)
                {
                    if (File.GetLastWriteTimeUtc(file) != sent)
                    {
                        sent = File.GetLastWriteTimeUtc(file);
                        var json = Regex.Replace(await File.ReadAllTextAsync(file), @"\{(\w+)\}",
                            m => app.Configuration[$"Ports:{m.Groups[1].Value}"] is null ? m.Value : app.Configuration.Url(m.Groups[1].Value));
                        await ctx.Response.WriteAsync($"data: {json.ReplaceLineEndings(" ")}\n\n", stop.Token);
                        await ctx.Response.Body.FlushAsync(stop.Token);
                    }
                    await Task.Delay(1000, stop.Token);
                }
            }
            catch (OperationCanceledException)
            {
                // client gone or server stopping
            }
        });
    }
}
