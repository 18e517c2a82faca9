/*
 * Describes a user profile and its bid results as exchanged with the API, with nested distance and
 * time statistics held as UnitsNet quantities. Wire names come either from explicit attributes or
 * from the snake_case policy of the serialization context. Properties marked JsonIgnore never take
 * part in JSON, so they keep whatever value code assigns them.
 */
using System.Text.Json.Serialization;
using BRILEVIO.Utilities.Json.Converters;
using UnitsNet;
using UnitsNet.Units;

namespace Acars.ApiClient.Dto.Garmevex
{
	/// <summary>
	/// 预定
	/// </summary>
	public class BidResultDto
	{
		/// <summary>
		/// ID
		/// </summary>
		public int Id { get; set; }
		/// <summary>
		/// 预定次数
		/// </summary>
		public int Bids { get; set; }
	}

	/// <summary>
	/// 用户详情
	/// </summary>
	public class GarmevexUserDto
	{
		public int Id { get; set; }
		[JsonIgnore]
		public string Name { get; set; }
		[JsonPropertyName("pilot_id")]
		public string PilotId { get; set; }
		public string Erank { get; set; }
		public string Rank { get; set; }
		public string Home { get; set; }
		public string Airline { get; set; }
		/// <summary>
		/// CallSign has no explicit name, so the snake_case policy maps it to "call_sign".
		/// </summary>
		public string CallSign { get; set; }
		[JsonPropertyName("current_airport")]
		public string CurrentAirport { get; set; }
		[JsonPropertyName("simbrief_id")]
		public string SimbriefId { get; set; }

		public double Timezone { get; set; }
		/// <summary>
		/// 邮件
		/// </summary>
		[JsonIgnore]
		public string Email { get; set; }
		[JsonIgnore]
		public int Balance { get; set; }
		[JsonIgnore]
		public long Flights { get; set; }
		[JsonIgnore]
		public long Hours { get; set; }

		/// <summary>
		/// 预定数量
		/// </summary>
		[JsonIgnore]
		public long Bids { get; set; }

		/// <summary>
		/// The bid count read from JSON arrives here as "bids_count"; the ignored Bids above is
		/// never filled by deserialization.
		/// </summary>
		[JsonPropertyName("bids_count")]
		public long BidsCount { get; set; }
		[JsonIgnore]
		public string SimbriefUsername { get; set; }
		/// <summary>
		/// 最近登录系统IP
		/// </summary>
		public string LastIp { get; set; }
		/// <summary>
		/// 最近接入系统时间
		/// </summary>
		[JsonIgnore]
		public string LastPirepDate { get; set; }

		/// <summary>
		/// 统计数据
		/// </summary>
		public StatisticsDto Statistics { get; set; }
	}

	/// <summary>
	/// Both totals are parsed through UnitConverter rather than as plain numbers, yielding Length
	/// and Duration values.
	/// </summary>
	public class StatisticsDto
	{
		/// <summary>
		/// 飞行总距离(海里)
		/// </summary>
		[JsonConverter(typeof(UnitConverter<Length, LengthUnit>))]
		[JsonPropertyName("total_distance")]
		public Length TotalDistance { get; set; }

		/// <summary>
		/// 飞行总时间（分钟）
		/// </summary>
		[JsonConverter(typeof(UnitConverter<Duration, DurationUnit>))]
		[JsonPropertyName("total_flight_time")]
		public Duration TotalFlightTime { get; set; }
	}
}
