/*
 * Models the API's "log" array, each entry pairing a position snapshot with a DateTimeOffset
 * timestamp and event text.
 */
using System;
using System.Collections.Generic;
using UnitsNet;

namespace Acars.ApiClient.Dto
{
	public partial record AcarsLogDto
	{
		public List<FlightLogDto> Log { get; set; }
	}

	public class FlightLogDto
	{
		/// <summary>
		/// 位置信息
		/// </summary>
		public PositionDto Position { get; set; }

		public DateTimeOffset Date { get; set; }
		public string Event { get; set; }
	}
}
