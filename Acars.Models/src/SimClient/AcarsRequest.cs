/*
 * Base for simulator messages: an id, the simulator-reported time in DateTime and the local system
 * time in DateTimeSystem; both setters build DateTime in UTC from date parts.
 */
using Acars.Models.Keys;
using Serilog;
using BRILEVIO.Utilities;

namespace Acars.Models.SimClient;

public class AcarsRequest
{
    public TelemetryId                  Id                   { get; set; }
    public DateTimeOffset               DateTime             { get; set; }
    public DateTimeOffset               DateTimeSystem       { get; set; }

    public void SetDateTime(int year, int month, int day, int hour, int minute, int seconds = 0)
    {
        // A zero year, month or day leaves DateTime unchanged instead of throwing.
        if (year == 0 || month == 0 || day == 0) return;
        DateTime = new DateTimeOffset(year, month, day, hour, minute, seconds, TimeSpan.Zero);
    }
    
    public void SetDateTimeElapsedDays(int year, int days, int hour, int minute, int seconds = 0)
    {
        try
        {
            // start on the first day of that year at the given time and then add the elapsed days
            DateTime = new DateTimeOffset(year, 1, 1, hour, minute, seconds,
                TimeSpan.Zero);
            // Day number 1 is the first day of the year, so days 32 adds 31 days.
            DateTime = DateTime.AddDays(days - 1);
        }
        catch (ArgumentOutOfRangeException ex)
        {
            // Out-of-range parts are logged with their values instead of propagating; if the
            // constructor throws, DateTime keeps its previous value.
            var details = $"Y={year};D={days};h={hour};m={minute}";
            Log.Error(ex.Message + "; " + details);
        }
    }
}
