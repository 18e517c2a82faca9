/*
 * A named rank with its subfleets; the collection starts empty when "subfleets" is absent.
 */
using System.Text.Json.Serialization;
using Acars.Models.Client;

namespace Acars.Models.Remote;

public class Rank : Model
{
    [JsonPropertyName("name")] public string Name { get; set; } = "";

    [JsonPropertyName("subfleets")] public SubfleetCollection Subfleets { get; set; } = new();
}
