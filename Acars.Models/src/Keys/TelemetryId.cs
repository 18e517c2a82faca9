using System.Text.Json;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using Vogen;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace Acars.Models.Keys
{
    /// <summary>
    /// A strongly-typed identifier for a telemetry record.
    /// Uses a ULID string for sortable, time-ordered unique IDs.
    /// </summary>
    [ValueObject<string>(conversions: Conversions.Default | Conversions.EfCoreValueConverter)]
    public readonly partial struct TelemetryId
    {
        /// <summary>
        /// Ulid.ToString yields a 26-character Crockford Base32 string whose leading timestamp part
        /// makes IDs created later sort after earlier ones as text.
        /// </summary>
        public static TelemetryId New() => From(Ulid.NewUlid().ToString());
    }
}
