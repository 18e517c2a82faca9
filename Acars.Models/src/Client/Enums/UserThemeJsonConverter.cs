/*
 * Converts UserTheme to and from JSON strings. Write emits "Light", "Dark" or "System", and Read
 * matches those names case-insensitively and also accepts "Default" as System.
 */
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Acars.Models.Client.Enums;

public sealed class UserThemeJsonConverter : JsonConverter<UserTheme>
{
    public override UserTheme Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        // Any non-string token, such as a number or null, gives a null value that matches no name
        // below and so falls through to System.
        var value = reader.TokenType == JsonTokenType.String ? reader.GetString() : null;

        if (string.Equals(value, "System", StringComparison.OrdinalIgnoreCase)
            || string.Equals(value, "Default", StringComparison.OrdinalIgnoreCase))
        {
            return UserTheme.System;
        }

        if (string.Equals(value, "Light", StringComparison.OrdinalIgnoreCase))
        {
            return UserTheme.Light;
        }

        if (string.Equals(value, "Dark", StringComparison.OrdinalIgnoreCase))
        {
            return UserTheme.Dark;
        }

        // Unrecognised names, e.g. "Blue", fall back to System instead of throwing.
        return UserTheme.System;
    }

    public override void Write(Utf8JsonWriter writer, UserTheme value, JsonSerializerOptions options)
    {
        writer.WriteStringValue(value switch
        {
            UserTheme.Light => "Light",
            UserTheme.Dark => "Dark",
            _ => "System"
        });
    }
}
