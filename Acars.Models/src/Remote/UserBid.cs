/*
 * Bid payload whose optional flight comes from the JSON "flight" key.
 */
using System.Text.Json.Serialization;
using Acars.Models.Client;
namespace Acars.Models.Remote;

public class UserBid
{
    [JsonPropertyName("flight")]
    public Flight? Flight { get; set; }
}
