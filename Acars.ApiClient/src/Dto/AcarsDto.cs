using System.Text.Json.Serialization;

namespace Acars.ApiClient.Dto
{
	/// <summary>
	/// This is a live-tracking record. Only Id, FullNumber, Departure, Arrival, Status and the
	/// nested log objects take part in JSON.
	/// </summary>
	public partial record AcarsDto
	{
		/// <summary>
		/// 航空公司NUM code
		/// </summary>
		[JsonIgnore]
		public string Airline { get; set; }

		/// <summary>
		/// 注册号
		/// </summary>
		[JsonIgnore]
		public string Registration { get; set; }

		/// <summary>
		/// 机型数据库ID
		/// </summary>
		[JsonIgnore]
		public string AircraftId { get; set; }
		/// <summary>
		/// 机型ICAO
		/// </summary>
		[JsonIgnore]
		public string Aircraft { get; set; }

		/// <summary>
		/// 飞机类型
		/// </summary>
		[JsonIgnore]
		public string AircraftType { get; set; }

		/// <summary>
		/// 航班num
		/// </summary>
		[JsonIgnore]
		public long FlightNumber { get; set; }
		/// <summary>
		/// 航班完整编号
		/// </summary>
		[JsonPropertyName("flight_number")]
		public string FullNumber { get; set; }

		/// <summary>
		/// 出发机场 (AirportSimple)
		/// </summary>
		[JsonPropertyName("dpt_airport")]
		public string Departure { get; set; }

		/// <summary>
		/// 目的地机场 (AirportSimple)
		/// </summary>
		[JsonPropertyName("arr_airport")]
		public string Arrival { get; set; }

		/// <summary>
		/// PIREP状态（ACCEPTED/REJECTED/ARRIVED等）
		/// </summary>
		[JsonIgnore]
		public string Status { get => Phase; set => Phase = value; }

		#region 日志

		/// <summary>
		/// 当前日志
		/// </summary>
		public LogDto CurrentLog { get; set; }

		/// <summary>
		/// 当前位置
		/// </summary>
		public PositionDto Position { get; set; }

		/// <summary>
		/// 扩展数据
		/// </summary>
		public Extra Extra { get; set; }

		#endregion
	}

	/// <summary>
	/// 当前飞行日志
	/// </summary>
	public class LogDto
	{
		/// <summary>
		/// 最后更新时间
		/// </summary>
		public string UpdatedAt { get; set; }
	}

	/// <summary>
	/// 当前位置
	/// </summary>
	public class PositionDto
	{
		/// <summary>
		/// Position id as sent by the server.
		/// </summary>
		public string Id { get; set; }

		/// <summary>
		/// 纬度（度，正=北）
		/// </summary>
		public double Lat { get; set; }

		/// <summary>
		/// 经度（度，正=东）
		/// </summary>
		public double Lon { get; set; }

		/// <summary>
		/// 高度（英尺，海拔）
		/// </summary>
		public double Altitude { get; set; }

		/// <summary>
		/// 真航向（度，0-359）
		/// </summary>
		public double Heading { get; set; }

		/// <summary>
		/// 地速（节，KTS）
		/// </summary>
		public double GS { get; set; }

		/// <summary>
		/// 垂直速度（英尺/分钟，正=上升）
		/// </summary>
		public double Vs { get; set; }

		/// <summary>
		/// 燃油余量（磅/小数分）
		/// </summary>
		public double Fuel { get; set; }

		/// <summary>
		/// 总重（磅/小数分）
		/// </summary>
		public double Weight { get; set; }
		/// <summary>
		/// The phase or state stays a free string, so no set of allowed values is enforced here.
		/// </summary>
		public string State { get; set; }
	}

	/// <summary>
	/// Extra data attached to a tracking record.
	/// </summary>
	public class Extra
	{
		/// <summary>
		/// OFP附带备降机场消息
		/// </summary>
		public string Message { get; set; }
	}
}
