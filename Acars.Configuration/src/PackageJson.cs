/*
 * Shape of a manifest's JSON: a "name", defaulting to "default", and a "config" section object.
 */
using System.Text.Json.Serialization;
using Acars.Configuration.Release;

namespace Acars.Configuration;

public class PackageJson
{
    [JsonPropertyName("name")]
    public string Name { get; set; } = "default";

    [JsonPropertyName("config")]
    public PackageConfig Config { get; init; } = new();
}
