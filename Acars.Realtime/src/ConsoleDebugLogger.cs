/*
 * Prints log lines to the console, each prefixed with a NAKAMA level tag and the local time as
 * HH:mm:ss, with the message text built by string.Format from the format string and its arguments.
 */
using System;
using Serilog;
using Serilog.Core;

namespace Acars.Realtime
{
    public class ConsoleDebugLogger : ILogger
    {
        public void Write(Serilog.Events.LogEvent logEvent)
        {
        }
        
        /// <summary>
        /// A placeholder index with no matching argument makes string.Format throw a
        /// FormatException from this call.
        /// </summary>
        public void DebugFormat(string format, params object[] args)  =>Console.WriteLine($"[NAKAMA DEBUG] {DateTime.Now:HH:mm:ss} - {string.Format(format, args)}");
        public void InfoFormat(string format, params object[] args) => Console.WriteLine($"[NAKAMA INFO] {DateTime.Now:HH:mm:ss} - {string.Format(format, args)}");
        public void WarnFormat(string format, params object[] args) => Console.WriteLine($"[NAKAMA WARN] {DateTime.Now:HH:mm:ss} - {string.Format(format, args)}");
        public void ErrorFormat(string format, params object[] args) => Console.WriteLine($"[NAKAMA ERROR] {DateTime.Now:HH:mm:ss} - {string.Format(format, args)}");
    }
}
