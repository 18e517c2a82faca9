/*
 * Holds the bids read from the "data" array and exposes the flight of each bid as a list that is
 * built on first read.
 */
using Acars.Models.Client;
using Acars.Models.Remote;
using System.Text.Json.Serialization;

namespace Acars.ApiClient.Dto;

public record UserBidsDto
{
    private readonly List<UserBidDto> _data;
    private List<Flight>? _flights;

    public UserBidsDto()
    {
        _data = new();
    }

    [JsonPropertyName("data")]
    public List<UserBidDto> Bids
    {
        get => _data;
        init => _data = value;
    }

    /// <summary>
    /// Returns a flattened list of <see cref="Flight" /> records.
    /// </summary>
    [JsonIgnore]
    public List<Flight> Flights
    {
        get
        {
            // Cached after the first read, so later changes to Bids are not reflected.
            _flights ??= Bids.Select(b => b.Flight).ToList();
            return _flights;
        }
    }
}
