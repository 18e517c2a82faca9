// Stand-in for the Replane .NET SDK (package "Replane", not served here): only the members the
// project calls. The client reads the configs of its SDK key from a Replane server as a server-sent
// event stream (GET {BaseUrl}/api/sdk/v1/stream, "Authorization: Bearer {SdkKey}"); each event is a
// JSON object {name: value}. The first event fills the client; later ones raise ConfigChanged for
// every config whose value changed. Overrides are not evaluated: the context is only kept.
using System.Net.Http.Headers;
using System.Text.Json;

namespace Replane;

/// <summary>Properties overrides are evaluated against (user, version, domain...).</summary>
public class ReplaneContext : Dictionary<string, object?>
{
}

public class ReplaneClientOptions
{
    public string BaseUrl { get; set; } = "";
    public string SdkKey { get; set; } = "";
    public ReplaneContext? Context { get; set; }
    public HttpClient? HttpClient { get; set; }
}

public class ConfigChangedEventArgs(string configName) : EventArgs
{
    public string ConfigName { get; } = configName;
}

public interface IReplaneClient
{
    bool IsInitialized { get; }
    event EventHandler<ConfigChangedEventArgs>? ConfigChanged;
    Task ConnectAsync(CancellationToken cancellationToken = default);
    T? Get<T>(string name, ReplaneContext? context = null, T? defaultValue = default);
}

public class ReplaneClient : IReplaneClient, IDisposable
{
    private static readonly JsonSerializerOptions Options = new(JsonSerializerDefaults.Web);
    private readonly ReplaneClientOptions _options;
    private readonly HttpClient _http;
    private readonly CancellationTokenSource _stop = new();
    private Dictionary<string, JsonElement> _configs = new();

    public ReplaneClient(ReplaneClientOptions options)
    {
        _options = options;
        _http = options.HttpClient ?? new HttpClient { Timeout = Timeout.InfiniteTimeSpan };
    }

    public bool IsInitialized { get; private set; }

    public event EventHandler<ConfigChangedEventArgs>? ConfigChanged;

    /// <summary>Opens the stream and returns once the first set of configs has arrived.</summary>
    public async Task ConnectAsync(CancellationToken cancellationToken = default)
    {
        var request = new HttpRequestMessage(HttpMethod.Get, _options.BaseUrl.TrimEnd('/') + "/api/sdk/v1/stream");
        request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", _options.SdkKey);
        request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("text/event-stream"));
        var response = await _http.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, cancellationToken);
        response.EnsureSuccessStatusCode();
        var reader = new StreamReader(await response.Content.ReadAsStreamAsync(cancellationToken));

        Apply(await ReadEventAsync(reader, cancellationToken)
              ?? throw new HttpRequestException("Replane stream closed before the configs arrived"));
        IsInitialized = true;
        _ = Task.Run(async () =>
        {
            using (response)
            using (reader)
            {
                try
                {
                    while (await ReadEventAsync(reader, _stop.Token) is { } data)
                        Apply(data);
                }
                catch (Exception)
                {
                    // stream ended; the client keeps the last values
                }
            }
        });
    }

    public T? Get<T>(string name, ReplaneContext? context = null, T? defaultValue = default)
    {
        if (!_configs.TryGetValue(name, out var value) || value.ValueKind == JsonValueKind.Null)
            return defaultValue;
        return value.Deserialize<T>(Options);
    }

    public void Dispose() => _stop.Cancel();

    private static async Task<string?> ReadEventAsync(StreamReader reader, CancellationToken ct)
    {
        var data = new List<string>();
        while (await reader.ReadLineAsync(ct) is { } line)
        {
            if (line.Length == 0 && data.Count > 0)
                return string.Join('\n', data);
            if (line.StartsWith("data:"))
                data.Add(line[5..].TrimStart());
        }
        return null;
    }

    private void Apply(string data)
    {
        var incoming = JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(data, Options) ?? new();
        var old = _configs;
        _configs = incoming;
        if (!IsInitialized)
            return;
        foreach (var name in incoming.Keys.Union(old.Keys))
        {
            var before = old.TryGetValue(name, out var b) ? b.GetRawText() : null;
            var after = incoming.TryGetValue(name, out var a) ? a.GetRawText() : null;
            if (before != after)
                ConfigChanged?.Invoke(this, new ConfigChangedEventArgs(name));
        }
    }
}
