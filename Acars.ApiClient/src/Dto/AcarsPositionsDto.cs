/*
 * Wraps a "positions" array of PositionDto snapshots for JSON exchange.
 */
using System.Collections.Generic;

namespace Acars.ApiClient.Dto
{
	public class AcarsPositionsDto
	{
		public List<PositionDto> Positions { get; set; }
	}
}
