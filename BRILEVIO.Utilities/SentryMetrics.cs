using System.Collections.Concurrent;
using Sentry;

namespace BRILEVIO.Utilities;

/// <summary>
/// Thin layer over the Sentry SDK. Nothing is sent until <see cref="Init"/> ran with enabled=true and a DSN;
/// before that (or when disabled) every call is a no-op and GetSpan returns null.
/// </summary>
public static class SentryMetrics
{
    public enum Category { Startup, UI, Config }

    public enum TimeUnit { Nanosecond, Microsecond, Millisecond, Second, Minute, Hour, Day, Week }

    private static readonly ConcurrentDictionary<Category, ITransactionTracer> Transactions = new();
    private static IDisposable? _sdk;

    public static bool Enabled { get; private set; }

    public static void Init(string releaseType, string dsn, double traceSampleRate, bool enabled)
    {
        if (!enabled || string.IsNullOrWhiteSpace(dsn))
        {
            Enabled = false;
            return;
        }

        _sdk?.Dispose();
        _sdk = SentrySdk.Init(o =>
        {
            o.Dsn = dsn;
            o.Environment = releaseType;
            o.TracesSampleRate = traceSampleRate;
        });
        Enabled = SentrySdk.IsEnabled;
    }

    public static void SetUser(string domain, string apiKey)
    {
        if (!Enabled) return;
        // The key itself is never sent: the user is the airline domain plus a hash of the key.
        SentrySdk.ConfigureScope(s => s.User = new SentryUser { Id = apiKey.GetHMAC(domain), Username = domain });
    }

    public static void StartTransaction(Category category)
    {
        if (!Enabled) return;
        Transactions[category] = SentrySdk.StartTransaction(category.ToString(), category.ToString().ToLowerInvariant());
    }

    public static void EndTransaction(Category category)
    {
        if (Transactions.TryRemove(category, out var transaction)) transaction.Finish();
    }

    /// <summary>A child span of the category's running transaction, or of a new one; null while disabled.</summary>
    public static ISpan? GetSpan(Category category, string operation)
    {
        if (!Enabled) return null;
        var transaction = Transactions.GetOrAdd(category, c => SentrySdk.StartTransaction(c.ToString(), c.ToString().ToLowerInvariant()));
        return transaction.StartChild(operation);
    }

    public static void CaptureException(Exception ex, Dictionary<string, object>? dict = null, string? data = null)
    {
        if (!Enabled) return;
        SentrySdk.CaptureException(ex, scope =>
        {
            if (dict != null)
                foreach (var (k, v) in dict) scope.SetExtra(k, v);
            if (data != null) scope.SetExtra("data", data);
        });
    }

    public static void CaptureExceptionStack(Exception ex, Dictionary<string, object> extra)
    {
        if (!Enabled) return;
        SentrySdk.CaptureException(ex, scope =>
        {
            foreach (var (k, v) in extra) scope.SetExtra(k, v);
            scope.SetExtra("stack", Environment.StackTrace);
        });
    }

    /// <summary>Counts one occurrence of a named event with its tags.</summary>
    public static void Event(string name, Dictionary<string, string> tags)
    {
        if (!Enabled) return;
        SentrySdk.Metrics.EmitCounter(name, 1, ToAttributes(tags), null);
    }

    /// <summary>Records a duration value in the given unit.</summary>
    public static void Timing(string key, int value, TimeUnit unit, Dictionary<string, string> tags)
    {
        if (!Enabled) return;
        SentrySdk.Metrics.EmitDistribution(key, value, ToMeasurementUnit(unit), ToAttributes(tags), null);
    }

    private static IEnumerable<KeyValuePair<string, object>> ToAttributes(Dictionary<string, string>? tags) =>
        (tags ?? []).Select(t => new KeyValuePair<string, object>(t.Key, t.Value));

    private static MeasurementUnit ToMeasurementUnit(TimeUnit unit) => unit switch
    {
        TimeUnit.Nanosecond => MeasurementUnit.Duration.Nanosecond,
        TimeUnit.Microsecond => MeasurementUnit.Duration.Microsecond,
        TimeUnit.Millisecond => MeasurementUnit.Duration.Millisecond,
        TimeUnit.Minute => MeasurementUnit.Duration.Minute,
        TimeUnit.Hour => MeasurementUnit.Duration.Hour,
        TimeUnit.Day => MeasurementUnit.Duration.Day,
        TimeUnit.Week => MeasurementUnit.Duration.Week,
        _ => MeasurementUnit.Duration.Second,
    };
}
