/*
 * Wraps one Flight read from the "flight" JSON key; it stays null when that key is absent.
 */
using Acars.Models.Client;
using System.Text.Json.Serialization;

namespace Acars.Models.Remote;

public class UserBidDto
{
	[JsonPropertyName("flight")] public Flight? Flight { get; set; }
}
