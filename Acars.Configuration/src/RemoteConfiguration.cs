/*
 * Turns remote configuration text into keys, a Discord application id and script and update URLs.
 * Parse accepts either raw JSON or a checksummed form. The checksummed form is 16 hex digits of an
 * XxHash64 value followed by base64 text, whose hash must match before it is decoded and
 * deserialized.
 */
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Acars.Configuration.Release;
using Serilog;
using XxHash = System.IO.Hashing.XxHash64;

namespace Acars.Configuration;

public class RemoteConfiguration
{
    /// <summary>
    /// Left null when the JSON has no "acars" object; Discord and Urls behave the same way.
    /// </summary>
    [JsonPropertyName("acars")]
    public ConfigAcars Acars { get; init; }

    public class ConfigAcars
    {
        [JsonPropertyName("key")]
        public string Key { get; init; } = "";

        [JsonPropertyName("hkey")]
        public string HttpKey { get; init; } = "";
    }

    [JsonPropertyName("discord")]
    public ConfigDiscord Discord { get; init; }

    public class ConfigDiscord
    {
        [JsonPropertyName("app_id")]
        public string ApplicationId { get; init; } = "";
    }

    [JsonPropertyName("urls")]
    public ConfigUrls Urls { get; init; }

    public class ConfigUrls
    {
        [JsonPropertyName("scripts")]
        public string ScriptsUrl { get; init; } = "";

        [JsonPropertyName("update")]
        public string UpdateUrl { get; init; } = "";
    }

    public static RemoteConfiguration Parse(string text)
    {
        byte[] data;

        // Text starting with '{' skips the checksum. Anything else must be at least 16 characters
        // long, or the slice throws.
        if (text.StartsWith('{'))
        {
            data = Encoding.UTF8.GetBytes(text);
        }
        else
        {
            // Read as base 16, so 16 hex digits span the full 64-bit range. Non-hex characters
            // make Convert throw FormatException.
            var hashString = Convert.ToUInt64(text[..16], 16);
            var base64Text = text[16..];
            var hash = CreateHash(base64Text);
            if (hashString != hash)
            {
                throw new ArgumentException("Remote configuration failed checksum");
            }

            data = Convert.FromBase64String(base64Text);
        }

        var deserialized = JsonSerializer.Deserialize<RemoteConfiguration>(data);

        if (deserialized == null)
        {
            Log.Error("Error deserializing remote config");
            throw new ArgumentException("Error deserializing remote config");
        }

        return deserialized;
    }

    private static ulong CreateHash(string input)
    {
        // Hashes the ASCII bytes of the base64 text, not the decoded JSON, with XxHash64's default
        // seed.
        return XxHash.HashToUInt64(Encoding.ASCII.GetBytes(input));
    }
}
