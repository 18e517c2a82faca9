/*
 * Carries PIREP data between client and API in three shapes. PirepFieldsDto, wrapped under "data"
 * by PirepFieldResponseDto, reads field values as strings; PirepDto is the outbound report;
 * RemotePirepDto describes a report returned by the server. Every PirepDto property carries
 * WhenWritingDefault, so zero numbers, null strings and a default DateTime are left out of the
 * written JSON. A report with only Status set therefore writes just the "status" key. The other
 * two classes mostly lack explicit names and depend on the context's snake_case policy with
 * case-insensitive matching.
 */
using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace Acars.ApiClient.Dto
{
	/// <summary>
	/// 获取/解析PIREP信息
	/// </summary>
	public class PirepFieldsDto
	{

		/// <summary>
		/// 姓名
		/// </summary>
		public string Name { get; set; }
		/// <summary>
		/// 航班ICAO
		/// </summary>
		public string Code { get; set; }
		/// <summary>
		/// 航班编号
		/// </summary>
		public string Flight_Number { get; set; }
		/// <summary>
		/// 离场机场ICAO
		/// </summary>
		public string Dpt_Airport { get; set; }
		/// <summary>
		/// 到达机场ICAO
		/// </summary>
		public string Arr_Airport { get; set; }
		/// <summary>
		/// 备降机场ICAO
		/// </summary>
		public string Alt_Airport { get; set; }

		/// <summary>
		/// 机型
		/// </summary>
		public string Aircraft { get; set; }
		/// <summary>
		/// 巡航高度
		/// </summary>
		public string Level { get; set; }
		/// <summary>
		/// 飞行计划航程
		/// </summary>
		public string Planned_Distance { get; set; }
		/// <summary>
		/// 实际航程
		/// </summary>
		public string Distance { get; set; }
		/// <summary>
		/// 飞行时间
		/// </summary>
		public string Flight_Time { get; set; }
		/// <summary>
		/// 飞行计划时间
		/// </summary>
		[JsonPropertyName("planned_flight_time")]
		public string Planned_Fight_Time { get; set; }
		/// <summary>
		/// 飞行航路
		/// </summary>
		public string Route { get; set; }

		/// <summary>
		/// The "block_fuel" key is bound here explicitly because the property name Fuel_Blocks_Off
		/// would not produce it under the naming policy; like the other fields, it is read as a
		/// string.
		/// </summary>
		[JsonPropertyName("block_fuel")]
		public string Fuel_Blocks_Off { get; set; }

		/// <summary>
		/// These properties have no explicit names, so their keys come from the snake_case policy
		/// and are matched case-insensitively when reading.
		/// </summary>
		public string Fuel_Used { get; set; }
		/// <summary>
		/// Landing_Rate is read as text here, while PirepDto sends landing_rate as a double.
		/// </summary>
		public string Landing_Rate { get; set; }
		/// <summary>
		/// Load and Notes are plain strings; PirepDto writes notes from its own Notes property,
		/// which is omitted when null.
		/// </summary>
		public string Load { get; set; }
		public string Notes { get; set; }
		/// <summary>
		/// Passengers and Pax are bound to separate JSON keys and are filled independently.
		/// </summary>
		public string Passengers { get; set; }
		public string Pax { get; set; }

		/// <summary>
		/// PIREP ID
		/// </summary>
		public string Pirep_Id { get; set; }

		/// <summary>
		/// Type is read as text here, unlike FareDto.Type, which is a double.
		/// </summary>
		public string Type { get; set; }
	}

	/// <summary>
	/// 解析PIREP信息响应
	/// </summary>
	public class PirepFieldResponseDto
	{
		/// <summary>
		/// PIREP字段信息
		/// </summary>
		public PirepFieldsDto Data { get; set; }
	}

	/// <summary>
	/// PIREP请求传输对象
	/// </summary>
	public class PirepDto
	{
		/// <summary>
		/// 航班ID（如果有）
		/// </summary>
		[JsonPropertyName("id")]
		[JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
		public string Id { get; set; }

		/// <summary>
		/// 航空公司ID
		/// </summary>
		[JsonPropertyName("airline_id")]
		[JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
		public int AirlineId { get; set; }

		/// <summary>
		/// 飞机ID
		/// </summary>
		[JsonPropertyName("aircraft_id")]
		[JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
		public int AircraftId { get; set; }

		/// <summary>
		/// 飞行ID
		/// </summary>
		[JsonPropertyName("flight_id")]
		[JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
		public string? FlightId { get; set; }

		/// <summary>
		/// SimBrief规划ID
		/// </summary>
		[JsonPropertyName("simbrief_id")]
		[JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
		public string SimBriefId { get; set; }

		/// <summary>
		/// 航班编号
		/// </summary>
		[JsonPropertyName("flight_number")]
		[JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
		public int FlightNumber { get; set; }

		/// <summary>
		/// 航段ID（如果有）
		/// </summary>
		[JsonPropertyName("route_leg")]
		[JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
		public string RouteLeg { get; set; }

		/// <summary>
		/// 航班代码
		/// </summary>
		[JsonPropertyName("route_code")]
		[JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
		public string RouteCode { get; set; }

		/// <summary>
		/// 航班类型
		/// </summary>
		[JsonPropertyName("flight_type")]
		[JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
		public string FlightType { get; set; }

		/// <summary>
		/// 预计航距（海里）
		/// </summary>
		[JsonPropertyName("planned_distance")]
		[JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
		public double PlannedDistance { get; set; }

		/// <summary>
		/// 实际航距（海里）
		/// </summary>
		[JsonPropertyName("distance")]
		[JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
		public double Distance { get; set; }

		/// <summary>
		/// PIREP状态
		/// </summary>
		[JsonPropertyName("status")]
		[JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
		public string Status { get; set; }

		/// <summary>
		/// 出发机场ICAO
		/// </summary>
		[JsonPropertyName("dpt_airport_id")]
		[JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
		public string DepartureAirport { get; set; }

		/// <summary>
		/// 到达机场ICAO
		/// </summary>
		[JsonPropertyName("arr_airport_id")]
		[JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
		public string ArrivalAirport { get; set; }

		/// <summary>
		/// 备降机场
		/// </summary>
		[JsonPropertyName("alt_airport_id")]
		[JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
		public string AltAirport { get; set; }

		/// <summary>
		/// 飞行高度（英尺）
		/// </summary>
		[JsonPropertyName("level")]
		[JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
		public int FlightLevel { get; set; }

		/// <summary>
		/// 航路
		/// </summary>
		[JsonPropertyName("route")]
		[JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
		public string Route { get; set; }

		/// <summary>
		/// 预计时间（分钟）
		/// </summary>
		[JsonPropertyName("planned_flight_time")]
		[JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
		public int PlannedFlightTime { get; set; }

		/// <summary>
		/// 出发时间
		/// </summary>
		[JsonPropertyName("block_off_time")]
		[JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
		public DateTime BlocksOffTime { get; set; }

		/// <summary>
		/// 到达时间
		/// </summary>
		[JsonPropertyName("block_on_time")]
		[JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
		public DateTime BlocksOnTime { get; set; }

		/// <summary>
		/// 实际飞行时间（秒）
		/// </summary>
		[JsonPropertyName("flight_time")]
		[JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
		public int FlightTime { get; set; }

		/// <summary>
		/// 离场油量 (kg)
		/// </summary>
		[JsonPropertyName("block_fuel")]
		[JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
		public double FuelBlocksOff { get; set; }

		/// <summary>
		/// 燃油使用量（磅）
		/// </summary>
		[JsonPropertyName("fuel_used")]
		[JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
		public double FuelUsed { get; set; }

		/// <summary>
		/// 着陆下沉率
		/// </summary>
		[JsonPropertyName("landing_rate")]
		[JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
		public double LandingRate { get; set; }

		/// <summary>
		/// 评分
		/// </summary>
		[JsonPropertyName("score")]
		[JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
		public int Score { get; set; }

		/// <summary>
		/// 飞行仪器来源
		/// ‘acars’ - 使用连接飞机的系统
		/// ‘telsaTra’ 当前使用 telsaTra 的飞行计划
		/// </summary>
		[JsonPropertyName("source_name")]
		[JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
		public string SourceName { get; set; }

		/// <summary>
		/// 航路点
		/// </summary>
		[JsonPropertyName("notes")]
		[JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
		public string Notes { get; set; }

		/// <summary>
		/// 机票列表
		/// </summary>
		[JsonPropertyName("fares")]
		[JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
		public List<FareDto> Fares { get; set; }
	}

	/// <summary>
	/// PIREP请求响应对象
	/// </summary>
	public class RemotePirepDto
	{
		/// <summary>
		/// Id is kept as text, matching the string Id and FlightId of PirepDto.
		/// </summary>
		public string Id { get; set; }
		/// <summary>
		/// Flight_Number is a double here, while PirepDto.FlightNumber is an int; because the
		/// context allows reading numbers from strings, a quoted value such as "1234" is also
		/// accepted.
		/// </summary>
		public double Flight_Number { get; set; }
		/// <summary>
		/// Status is text, in line with PirepDto.Status; no set of allowed values is enforced here.
		/// </summary>
		public string Status { get; set; }
		public string Dpt_Airport { get; set; }
		public string Arr_Airport { get; set; }
		public string Alt_Airport { get; set; }
		/// <summary>
		/// Timestamps are kept as raw strings and this type does no date parsing, unlike PirepDto's
		/// DateTime block times.
		/// </summary>
		public string Submitted_At { get; set; }
		public string Created_At { get; set; }
		public string Deprature_Time { get; set; }
		public string Arrival_Time { get; set; }
		/// <summary>
		/// The PDC_ fields group state, gates, runway, SID, STAR and route detail; their wire names
		/// come from the naming policy rather than from explicit attributes.
		/// </summary>
		public string PDC_State { get;set; }
		public string PDC_DepartureGate { get; set; }
		public string PDC_ArrivalGate { get; set; }
		public string PDC_Runway { get; set; }
		public string PDC_SID { get;set; }
		public string PDC_STAR { get; set; }
		public string PDC_RouteDetail { get; set; }
		/// <summary>
		/// Source and Source_Name are distinct properties, each bound to its own key.
		/// </summary>
		public string Source { get; set; }
		public string Source_Name { get; set; }
		/// <summary>
		/// Aircraft reuses the flight snapshot type, so the nested object is read with the same
		/// icao, name, registration, cruise and capacity members.
		/// </summary>
		public Aircraft Aircraft { get; set; }
	}
}
