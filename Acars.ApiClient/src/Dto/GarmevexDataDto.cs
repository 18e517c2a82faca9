/*
 * Defines the response envelope that places each payload under a "data" key, a flight record with
 * its nested airport, aircraft, dispatcher and fuel objects, fares, and the "meta" paging block.
 * Each closed DataContainer type in use, such as DataContainer<List<Flight>>, is listed on
 * ApiSerializationContext so that its metadata is generated ahead of time. Properties marked
 * JsonIgnore are skipped in both directions, even where they also carry a JsonPropertyName.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;
using UnitsNet;

namespace Acars.ApiClient.Dto
{
	/// <summary>
	/// 数据包装类
	/// </summary>
	public class DataContainer<T>
	{
		/// <summary>
		/// 泛型在T为数组时不能正确自动推断接口，所以需要明确指定
		/// </summary>
		[JsonPropertyName("data")]
		public T Data { get; set; }
	}

	/// <summary>
	/// 航班/路线数据类 (适配定制版 API v2)
	/// </summary>
	public class FlightDto
	{
		public string Id { get; set; }
		[JsonIgnore]
		public string Name { get; set; }
		/// <summary>机场详情对象</summary>
		public Airport? Airport { get; set; }
		/// <summary>备降机场详情对象</summary>
		public Airport? Alternate { get; set; }
		public Aircraft? Aircraft { get; set; }
		public Dispatcher? Dispatcher { get; set; }
		[JsonIgnore]
		public string? Callsign { get; set; }
		[JsonIgnore]
		public string? Code { get; set; }
		[JsonPropertyName("dpt_time")]
		public string? DptTime { get; set; }
		[JsonPropertyName("arr_time")]
		public string? ArrTime { get; set; }
		[JsonPropertyName("dpt_terminal")]
		public string DptTerminal { get; set; }
		[JsonPropertyName("arr_terminal")]
		public string ArrTerminal { get; set; }
		/// <summary>
		/// JsonIgnore takes precedence here, so the "flight_number" name has no effect and the
		/// property stays null after deserialization.
		/// </summary>
		[JsonIgnore]
		[JsonPropertyName("flight_number")]
		public string? FlightNumber { get; set; }

		/// <summary>
		/// The JSON key "level" lands in FlightLevel; a missing key leaves it null rather than 0.
		/// </summary>
		[JsonPropertyName("level")]
		public int? FlightLevel { get; set; }

		[JsonIgnore]
		[JsonPropertyName("distance")]
		public string? Distance { get; set; }

		[JsonIgnore]
		[JsonPropertyName("flight_time")]
		public string? FlightTime { get; set; }

		[JsonIgnore]
		[JsonPropertyName("planned_flight_time")]
		public string? PlannedFlightTime { get; set; }

		[JsonPropertyName("route")]
		public string? Route { get; set; }

		/// <summary>类型</summary>
		[JsonPropertyName("flight_type")]
		public string? FlightType { get; set; }

		/// <summary>操作员</summary>
		[JsonIgnore]
		public string? Operator { get; set; }

		[JsonIgnore]
		public List<string>? Fares { get; set; }

		/// <summary>油量需求</summary>
		[JsonIgnore]
		public FuelDto? Fuel { get; set; }
	}

	/// <summary>
	/// FareDto is registered on the serialization context directly and is also sent inside
	/// PirepDto's fares list.
	/// </summary>
	public class FareDto
	{
		public int Id { get; set; }
		public int Capacity { get; set; }
		public double Cost { get; set; }
		public double Price { get; set; }
		public double Type { get; set; }
	}

	/// <summary>
	/// 机场实体 (airport 字段)
	/// </summary>
	public class Airport
	{
		/// <summary>
		/// The API sends the airport's ICAO code under "id", so it is bound to Icao through the
		/// explicit name.
		/// </summary>
		[JsonPropertyName("id")]
		public string? Icao { get; set; } // API 中的 id 是 ICAO code
		[JsonPropertyName("name")]
		public string? Name { get; set; }
		[JsonPropertyName("elevation")]
		public string? Elevation { get; set; }

	}

	/// <summary>
	/// 调度员 (dispatcher 字段)
	/// </summary>
	public class Dispatcher
	{
		public string Name { get; set; }
	}

	/// <summary>
	/// 机型快照
	/// </summary>
	public class Aircraft
	{
		public string? Icao { get; set; }
		public string? Name { get; set; }
		public string? Registration { get; set; }
		/// <summary>
		/// Cruise has no explicit name and maps to "cruise" through the snake_case policy;
		/// Capacity's explicit name matches what the policy would produce anyway.
		/// </summary>
		public int Cruise { get; set; }
		[JsonPropertyName("capacity")]
		public int Capacity { get; set; }
	}

	/// <summary>
	/// 燃油计划结构
	/// </summary>
	public class FuelDto
	{
		/// <summary>
		/// Only Block has an explicit UnitConverter; Burning, Reserve and Take carry no converter
		/// attribute, so any unit handling for them comes from the converters registered on the
		/// serialization context.
		/// </summary>
		[JsonPropertyName("block_fuel")]
		[JsonConverter(typeof(UnitConverter<Mass, MassUnit>))]
		public Mass Block { get; set; }

		public Mass Burning { get; set; }
		public Mass Reserve { get; set; }
		public Mass Take { get; set; }
	}

	/// <summary>
	/// API 返回的 meta 对象
	/// </summary>
	public class MetaDto
	{
		#region 属性

		/// <summary>
		/// 当前服务器时间
		/// </summary>
		[JsonPropertyName("server_time")]
		public string ServerTime { get; set; }

		/// <summary>
		/// 当前页码 (仅列表接口有)
		/// </summary>
		[JsonPropertyName("current_page")]
		public int? CurrentPage { get; set; }

		/// <summary>
		/// 总页数 (仅列表接口有)
		/// </summary>
		[JsonPropertyName("last_page")]
		public int? LastPage { get; set; }

		/// <summary>
		/// 每页数量 (仅列表接口有)
		/// </summary>
		[JsonPropertyName("per_page")]
		public int? PerPage { get; set; }

		/// <summary>
		/// 总记录数 (仅列表接口有)
		/// </summary>
		[JsonPropertyName("total")]
		public int? Total { get; set; }

		#endregion
	}
}
