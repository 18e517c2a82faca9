/*
 * Wraps a string as a Vogen value object with EF Core, type-converter and System.Text.Json
 * conversions.
 */
using Vogen;

namespace Acars.Models.Keys;

[ValueObject<string>(conversions: Conversions.EfCoreValueConverter | Conversions.TypeConverter | Conversions.SystemTextJson)]
public readonly partial struct IcaoCode
{
    /// <summary>
    /// Vogen runs this on creation, so "egll" and "EGLL" become equal values.
    /// </summary>
    private static string NormalizeInput(string input) => input.ToUpperInvariant();
}
