/*
 * Carries unit names read from one-letter JSON keys, starting as nautical miles, pounds, knots,
 * Fahrenheit and gallons, and maps weight and fuel to UnitsNet mass units.
 */
using System.Text.Json.Serialization;
using UnitsNet.Units;

namespace Acars.Models.Remote;

public class UnitsDto
{
	[JsonPropertyName("d")]
	public string Distance { get; set; } = "nmi";

	[JsonPropertyName("f")]
	public string Fuel { get; set; } = "lbs";

	[JsonPropertyName("s")]
	public string Speed { get; set; } = "knot";

	[JsonPropertyName("t")]
	public string Temperature { get; set; } = "F";

	[JsonPropertyName("v")]
	public string Volume { get; set; } = "gallons";

	[JsonPropertyName("w")]
	public string Weight { get; set; } = "lbs";

	public MassUnit GetMassUnit()
	{
		// Only the exact strings "kg" or "kgs" give kilograms; any other value, such as "KG" or
		// "", gives pounds.
		return Weight is "kg" or "kgs" ? MassUnit.Kilogram : MassUnit.Pound;
	}

	public MassUnit GetFuelUnit()
	{
		return Fuel is "kg" or "kgs" ? MassUnit.Kilogram : MassUnit.Pound;
	}
}
