/*
 * Adapts System.Text.Json to Flurl's ISerializer. When no options are given, it falls back to the
 * shared default reader options. Errors are handled differently by direction: serialization errors
 * are reported and rethrown, while deserialization errors are swallowed.
 */
using System.Text.Json;
using Flurl.Http.Configuration;
using Serilog;
using BRILEVIO.Utilities;
using BRILEVIO.Utilities.Json;

namespace Acars.ApiClient.Serializers;

public sealed class SystemJsonSerializer : ISerializer
{
    private readonly JsonSerializerOptions _options;

    public SystemJsonSerializer(JsonSerializerOptions? options = null)
    {
        _options = options ?? NsJson.DefaultReaderOptions;
    }

    public string Serialize(object obj)
    {
        try
        {
            return JsonSerializer.Serialize(obj, _options);
        }
        catch (Exception ex)
        {
            // The failure and the object's invariant string form are sent to Sentry, and then the
            // original exception is rethrown with its stack intact.
            SentryMetrics.CaptureException(ex, dict: null, data: Convert.ToString(obj, System.Globalization.CultureInfo.InvariantCulture));
            throw;
        }
    }

    public T? Deserialize<T>(string s)
    {
        try
        {
            return JsonSerializer.Deserialize<T>(s, options: _options);
        }
        catch (Exception e)
        {
            Log.Verbose("Error Deserializing, {error}", e.Message);
            // Bad JSON produces default(T), which is null for reference types and zero for
            // numbers, and it is logged only at Verbose level.
            return default;
        }
    }

    public T? Deserialize<T>(Stream stream)
    {
        using var reader = new StreamReader(stream);
        // The whole stream is read into a string first. Disposing the reader also disposes the
        // stream.
        return Deserialize<T>(reader.ReadToEnd());
    }
}
