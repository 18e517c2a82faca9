/*
 * Identifies a runway by number and designator, and equality and hashing use only those two
 * fields. Numbers 37–44 print as compass points in ToString and map to their opposites in the
 * reciprocal.
 */
using Acars.Models.SimObjects.Enums;
using System.ComponentModel.DataAnnotations.Schema;

namespace Acars.Models.SimObjects;

public record struct RunwayId
{
	public RunwayId()
	{
		Number = 0;
		Designator = RunwayDesignator.None;
	}

	public byte Number { get; set; }

	public RunwayDesignator Designator { get; set; }

	/// <summary>
	/// Adds 18 and wraps within 1–36: 9 gives (26 % 36) + 1 = 27, and 18 gives 36. Compass numbers
	/// swap with their opposite, such as N with S, and Left swaps with Right.
	/// </summary>
	[NotMapped]
	public RunwayId ReciprocalRunwayID
	{
		get
		{
			var rev = new RunwayId
			{
				Number = Number switch
				{
					37 => 41,
					38 => 42,
					39 => 43,
					40 => 44,
					41 => 37,
					42 => 38,
					43 => 39,
					44 => 40,
					_ => (byte)((Number + 17) % 36 + 1)
				},
				Designator = Designator switch
				{
					RunwayDesignator.Left => RunwayDesignator.Right,
					RunwayDesignator.Right => RunwayDesignator.Left,
					_ => Designator,
				}
			};

			return rev;
		}
	}

	public bool Equals(RunwayId other)
	{
		return Number == other.Number && Designator == other.Designator;
	}

	public override int GetHashCode()
	{
		return Number.GetHashCode() * 397 ^ (int)Designator;
	}

	/// <summary>
	/// Zero prints no number and a single digit gets a leading zero (7 gives "07"). The
	/// designator's text is then appended.
	/// </summary>
	public override string ToString()
	{
		string rnum = "";
		if (this.Number > 0)
		{
			switch (Number)
			{
				case 37:
					rnum = "N";
					break;
				case 38:
					rnum = "NE";
					break;
				case 39:
					rnum = "E";
					break;
				case 40:
					rnum = "SE";
					break;
				case 41:
					rnum = "S";
					break;
				case 42:
					rnum = "SW";
					break;
				case 43:
					rnum = "W";
					break;
				case 44:
					rnum = "NW";
					break;
				default:
					rnum = Number.ToString(System.Globalization.CultureInfo.InvariantCulture);
					if (rnum.Length == 1)
						rnum = "0" + rnum;
					break;
			}
		}

		rnum += Designator.ToStringFast();

		return rnum;
	}
}
