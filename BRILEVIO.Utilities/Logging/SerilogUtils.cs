using System.Collections.Concurrent;
using Serilog;

namespace BRILEVIO.Utilities.Logging;

/// <summary>Log a message only the first time its key is seen (for the life of the process).</summary>
public static class SerilogUtils
{
    private static readonly ConcurrentDictionary<string, byte> Seen = new();

    /// <summary>
    /// Logs an error once per key and returns true that first time, false afterwards. With a <paramref name="message"/>
    /// the first argument is only the key; otherwise it is both key and message.
    /// </summary>
    public static bool ErrorOnce(string keyOrMessage, Exception? ex = null, string? message = null)
    {
        if (!Seen.TryAdd("E:" + keyOrMessage, 0)) return false;
        Log.Error(ex, message ?? keyOrMessage);
        return true;
    }

    /// <summary>Logs an information message once; true the first time.</summary>
    public static bool InfoOnce(string message)
    {
        if (!Seen.TryAdd("I:" + message, 0)) return false;
        Log.Information(message);
        return true;
    }
}
