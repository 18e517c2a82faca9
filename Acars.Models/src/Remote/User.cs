/*
 * Describes a user read from JSON, plus values derived for display. Aircraft lazily builds a
 * sorted list from the rank's subfleets and caches it. Setting Rank clears that cache, so the next
 * read rebuilds it from the new rank. FlightTimeFormatted turns a minute count into an
 * hours-and-minutes string.
 */
using System.Linq;
using System.Text.Json.Serialization;
using Acars.Models.Client;

namespace Acars.Models.Remote;

public class User : Model
{
	private AircraftCollection? aircraftCollection;

	private Rank? rank;

	[JsonPropertyName("id")]
	public int RemoteId { get; set; }

	[JsonPropertyName("name")]
	public string Name { get; set; } = "";

	[JsonPropertyName("name_private")]
	public string NamePrivate { get; set; } = "";

	[JsonPropertyName("ident")]
	public string Ident { get; set; } = "";

	[JsonPropertyName("avatar")]
	public string Avatar { get; set; } = "";

	[JsonPropertyName("flights")]
	public int Flights { get; set; }

	[JsonPropertyName("flight_time")]
	public int FlightTime { get; set; }

	[JsonPropertyName("transfer_time")]
	public int TransferTime { get; set; }

	[JsonPropertyName("total_time")]
	public int TotalTime { get; set; }

	[JsonPropertyName("curr_airport")]
	public string CurrentIcao { get; set; } = "";

	[JsonPropertyName("timezone")]
	public string Timezone { get; set; } = "";

	[JsonPropertyName("airline")]
	public Airline? Airline { get; set; }

	[JsonPropertyName("rank")]
	public Rank? Rank
	{
		get => rank;
		set
		{
			rank = value;
			aircraftCollection = null;
		}
	}

	public string? GlobalId { get; set; }

	public string RankName => Rank != null ? Rank.Name : "";

	public string DisplayName => Ident + " " + NamePrivate;

	public AircraftCollection Aircraft
	{
		get
		{
			if (aircraftCollection != null) return aircraftCollection;
			// Without subfleets, a new empty collection is returned and not cached, so a rank set
			// later with subfleets is still built.
			if (Rank?.Subfleets == null) return new AircraftCollection();
			aircraftCollection = [];

			// Subfleets are taken by name and their aircraft by registration. Each aircraft is
			// linked to its subfleet and takes the subfleet's fares when these exist.
			foreach (var sf in Rank.Subfleets.OrderBy(s => s.Name))
			{
				if (sf.Aircraft != null)
					foreach (var a in sf.Aircraft.OrderBy(a => a.Registration))
					{
						a.SetSubfleet(sf);
#pragma warning disable CS0618 // Type or member is obsolete
						if (sf.Fares != null) a.Fares = sf.Fares;
#pragma warning restore CS0618 // Type or member is obsolete
						aircraftCollection.Add(a);
					}
			}

			return aircraftCollection;
		}
	}

	[JsonIgnore]
	public string FlightTimeFormatted
	{
		get
		{
			var minutes = FlightTime;
			// A positive TotalTime replaces FlightTime. For example, 125 minutes gives 2 hours and
			// 5 minutes, shown as "2h 5m".
			if (TotalTime > 0) minutes = TotalTime;

			if (minutes == 0) return "0h 0m";

			var hours = minutes / 60;
			var remainingMinutes = minutes % 60;
			return $"{hours}h {remainingMinutes}m";
		}
	}
}
