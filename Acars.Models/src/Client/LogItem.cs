using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;
using Acars.Models.SimClient;
using UnitsNet;

namespace Acars.Models.Client;

/// <summary>
///     Log items are used to store logging data for step output at the bottom of the dialog window
/// </summary>
public record LogItem
{
    public int Id { get; set; }

    /// <summary>
    /// Both factories set Index to 1.
    /// </summary>
    public int Index { get; set; }

    public LogType Type { get; set; }

    public DateTimeOffset CreatedAt { get; set; }

    public string Log { get; set; } = "";

    public string Context { get; set; } = "";

    [NotMapped]
    public bool AddToPirep { get; set; }

    /// <summary>
    /// Shown in the UTC offset of CreatedAt, while the tooltip converts to local time in 12-hour
    /// form.
    /// </summary>
    [NotMapped] public string RightText => $"{CreatedAt:HH:mm:ss}";

    [NotMapped]
    public string Tooltip => $"{Type.ToStringFast()} - {CreatedAt.LocalDateTime:h:mm:ss tt}";

    /// <summary>
    ///     Create an informational message (probably for the user to read)
    /// </summary>
    /// <param name="type"></param>
    /// <param name="log"></param>
    /// <param name="addToPirep"></param>
    /// <returns></returns>
    public static LogItem Create(LogType type, string log, bool addToPirep = false)
    {
        return new LogItem
        {
            Index = 1,
            Type = type,
            CreatedAt = DateTime.UtcNow,
            Log = log,
            Context = "",
            AddToPirep = addToPirep
        };
    }

    /// <summary>
    ///     Log item provided with ACARS data
    /// </summary>
    /// <param name="type"></param>
    /// <param name="log"></param>
    /// <param name="acarsData"></param>
    /// <param name="addToPirep"></param>
    /// <returns></returns>
    public static LogItem Create(LogType type, string log, AcarsDataRequest acarsData, bool addToPirep = true)
    {
        // On the ground indicated airspeed is of little use, so ground speed is logged instead;
        // the value is labelled kts either way.
        var as_knots = acarsData.OnGround ? acarsData.GroundSpeed : acarsData.IndicatedAirspeed;

        // Context reads like "51.470000,-0.454000; h=..., a=..., s=142.00 kts"; six decimals keep
        // position to roughly a tenth of a metre.
        var context = $"{acarsData.Latitude:F6},{acarsData.Longitude:F6}; " +   // lat/lon
                      $"h={acarsData.HeadingMagnetic:G}°, " +                   // heading MSFS
                      $"a={acarsData.PlaneAltitude:G}, " +                      // alt above msl
                      $"s={as_knots.Knots:f2} kts"                              // ias
            ;

        // Unlike the plain overload, items carrying position data go into the PIREP unless the
        // caller opts out.
        return new LogItem
        {
            Index = 1,
            Type = type,
            CreatedAt = DateTimeOffset.UtcNow,
            Log = log,
            Context = context,
            AddToPirep = addToPirep
        };
    }

    public override string ToString()
    {
        // The context is appended only when present, so plain messages print without a trailing
        // separator.
        return Log + (!string.IsNullOrEmpty(Context) ? "; " + Context : "");
    }
}
