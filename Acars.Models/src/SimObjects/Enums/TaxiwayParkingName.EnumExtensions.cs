/*
 * Converts TaxiwayParkingName values to and from text and checks whether a value or name belongs
 * to the enum, using fixed lists of its 38 members rather than runtime lookups. Each member has
 * two spellings: its identifier, such as "Gate_A" or "NorthEast_Parking", and a display text, such
 * as "Gate A", "Northeast Parking", or an empty string for None; ToStringFast returns the display
 * text. Every Parse and TryParse overload passes into one of four private matchers, picked by
 * input kind (string or span) and by ignoreCase. Display texts are accepted only when
 * allowMatchingMetadataAttribute is true. Integer text is accepted as a cast value once every name
 * check has failed, and Parse throws through ThrowValueNotFound where TryParse would return false.
 */
using System;

namespace Acars.Models.SimObjects.Enums;

/// <summary>
/// Length is 38 and agrees with the entry counts of GetValues and GetNames: None, Parking, eight
/// compass parkings, Gate, Dock and Gate_A to Gate_Z. GetValues and GetNames build a new array on
/// every call, so a caller may change the array without affecting later calls. Both arrays list
/// members in the same order, so GetNames()[i] is the identifier of GetValues()[i]. Values that are
/// not members fall through ToStringFast to the runtime's Enum.ToString.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCode("NetEscapades.EnumGenerators", "1.0.0-beta09")]
public static class TaxiwayParkingNameExtensions {
	/// <summary>
	/// The number of members in the enum
	/// This can be used to create an array sized to include all members of the enum.
	/// </summary>
	public const int Length = 38;

	/// <summary>
	/// Returns the string representation of the <see cref="TaxiwayParkingName"/> value.
	/// If you have a <c>[Display(Name = "")]</c> attribute defined, returns the contents of that attribute.
	/// </summary>
	/// <remarks>
	/// If you have multiple members with the same underlying value, this will return the 
	/// name of the first defined member.
	/// </remarks>
	public static string ToStringFast(this TaxiwayParkingName value)
		=> value switch
		{
			TaxiwayParkingName.None => "",
			TaxiwayParkingName.Parking => "Parking",
			TaxiwayParkingName.North_Parking => "North Parking",
			TaxiwayParkingName.NorthEast_Parking => "Northeast Parking",
			TaxiwayParkingName.East_Parking => "East Parking",
			TaxiwayParkingName.SouthEast_Parking => "Southeast Parking",
			TaxiwayParkingName.South_Parking => "South Parking",
			TaxiwayParkingName.SouthWest_Parking => "Southwest Parking",
			TaxiwayParkingName.West_Parking => "West Parking",
			TaxiwayParkingName.NorthWest_Parking => "Northwest Parking",
			TaxiwayParkingName.Gate => "Gate",
			TaxiwayParkingName.Dock => "Dock",
			TaxiwayParkingName.Gate_A => "Gate A",
			TaxiwayParkingName.Gate_B => "Gate B",
			TaxiwayParkingName.Gate_C => "Gate C",
			TaxiwayParkingName.Gate_D => "Gate D",
			TaxiwayParkingName.Gate_E => "Gate E",
			TaxiwayParkingName.Gate_F => "Gate F",
			TaxiwayParkingName.Gate_G => "Gate G",
			TaxiwayParkingName.Gate_H => "Gate H",
			TaxiwayParkingName.Gate_I => "Gate I",
			TaxiwayParkingName.Gate_J => "Gate J",
			TaxiwayParkingName.Gate_K => "Gate K",
			TaxiwayParkingName.Gate_L => "Gate L",
			TaxiwayParkingName.Gate_M => "Gate M",
			TaxiwayParkingName.Gate_N => "Gate N",
			TaxiwayParkingName.Gate_O => "Gate O",
			TaxiwayParkingName.Gate_P => "Gate P",
			TaxiwayParkingName.Gate_Q => "Gate Q",
			TaxiwayParkingName.Gate_R => "Gate R",
			TaxiwayParkingName.Gate_S => "Gate S",
			TaxiwayParkingName.Gate_T => "Gate T",
			TaxiwayParkingName.Gate_U => "Gate U",
			TaxiwayParkingName.Gate_V => "Gate V",
			TaxiwayParkingName.Gate_W => "Gate W",
			TaxiwayParkingName.Gate_X => "Gate X",
			TaxiwayParkingName.Gate_Y => "Gate Y",
			TaxiwayParkingName.Gate_Z => "Gate Z",
			_ => value.ToString(),
		};


	/// <summary>
	/// Determines whether the value is defined with the enum
	/// </summary>
	public static bool IsDefined(TaxiwayParkingName value)
		=> value switch
		{
			TaxiwayParkingName.None => true,
			TaxiwayParkingName.Parking => true,
			TaxiwayParkingName.North_Parking => true,
			TaxiwayParkingName.NorthEast_Parking => true,
			TaxiwayParkingName.East_Parking => true,
			TaxiwayParkingName.SouthEast_Parking => true,
			TaxiwayParkingName.South_Parking => true,
			TaxiwayParkingName.SouthWest_Parking => true,
			TaxiwayParkingName.West_Parking => true,
			TaxiwayParkingName.NorthWest_Parking => true,
			TaxiwayParkingName.Gate => true,
			TaxiwayParkingName.Dock => true,
			TaxiwayParkingName.Gate_A => true,
			TaxiwayParkingName.Gate_B => true,
			TaxiwayParkingName.Gate_C => true,
			TaxiwayParkingName.Gate_D => true,
			TaxiwayParkingName.Gate_E => true,
			TaxiwayParkingName.Gate_F => true,
			TaxiwayParkingName.Gate_G => true,
			TaxiwayParkingName.Gate_H => true,
			TaxiwayParkingName.Gate_I => true,
			TaxiwayParkingName.Gate_J => true,
			TaxiwayParkingName.Gate_K => true,
			TaxiwayParkingName.Gate_L => true,
			TaxiwayParkingName.Gate_M => true,
			TaxiwayParkingName.Gate_N => true,
			TaxiwayParkingName.Gate_O => true,
			TaxiwayParkingName.Gate_P => true,
			TaxiwayParkingName.Gate_Q => true,
			TaxiwayParkingName.Gate_R => true,
			TaxiwayParkingName.Gate_S => true,
			TaxiwayParkingName.Gate_T => true,
			TaxiwayParkingName.Gate_U => true,
			TaxiwayParkingName.Gate_V => true,
			TaxiwayParkingName.Gate_W => true,
			TaxiwayParkingName.Gate_X => true,
			TaxiwayParkingName.Gate_Y => true,
			TaxiwayParkingName.Gate_Z => true,
			_ => false,
		};

	/// <summary>
	/// Determines whether the value is defined with the enum,
	/// with a case sensitive check on the name.
	/// </summary>
	public static bool IsDefined(string name)
		=> IsDefined(name, allowMatchingMetadataAttribute: false);

	/// <summary>
	/// Determines whether the value is defined with the enum,
	/// with a case sensitive check on the name.
	/// </summary>
	public static bool IsDefined(string name, bool allowMatchingMetadataAttribute)
	{
		// Membership by name has two vocabularies. Identifiers are always checked. Display texts
		// are checked first, and only when this flag is true. For example, "Gate A" is defined
		// only with the flag, while "Gate_A" is defined either way.
		if (allowMatchingMetadataAttribute)
		{
			// A null name matches none of the string cases in a C# switch, so null passes through
			// this block and then through the identifier switch without throwing, and ends as
			// false.
			switch (name)
			{
				// The empty case is None's display text, so with the flag an empty string counts
				// as defined; without the flag it goes on to the identifier switch and is rejected
				// there.
				case "":
				// "Parking", "Gate" and "Dock" are both display texts and identifiers, so they are
				// defined whatever the flag; this block only reaches them earlier.
				case "Parking":
				case "North Parking":
				case "Northeast Parking":
				case "East Parking":
				case "Southeast Parking":
				case "South Parking":
				case "Southwest Parking":
				case "West Parking":
				case "Northwest Parking":
				case "Gate":
				case "Dock":
				case "Gate A":
				case "Gate B":
				case "Gate C":
				case "Gate D":
				case "Gate E":
				case "Gate F":
				case "Gate G":
				case "Gate H":
				case "Gate I":
				case "Gate J":
				case "Gate K":
				case "Gate L":
				case "Gate M":
				case "Gate N":
				case "Gate O":
				case "Gate P":
				case "Gate Q":
				case "Gate R":
				case "Gate S":
				case "Gate T":
				case "Gate U":
				case "Gate V":
				case "Gate W":
				case "Gate X":
				case "Gate Y":
				case "Gate Z":
				return true;
				// Breaking instead of returning false lets an identifier still succeed when the
				// flag is set; returning here would reject "Gate_A" whenever display matching was
				// turned on.
				default:
				break;
			}
		}

		// The identifier check is an exact, case-sensitive match. "gate_a" and " Gate_A" both
		// return false, and so does numeric text such as "5", even though TryParse would accept
		// "5" through its integer fallback.
		switch (name)
		{
			case "None":
			case "Parking":
			case "North_Parking":
			case "NorthEast_Parking":
			case "East_Parking":
			case "SouthEast_Parking":
			case "South_Parking":
			case "SouthWest_Parking":
			case "West_Parking":
			case "NorthWest_Parking":
			case "Gate":
			case "Dock":
			case "Gate_A":
			case "Gate_B":
			case "Gate_C":
			case "Gate_D":
			case "Gate_E":
			case "Gate_F":
			case "Gate_G":
			case "Gate_H":
			case "Gate_I":
			case "Gate_J":
			case "Gate_K":
			case "Gate_L":
			case "Gate_M":
			case "Gate_N":
			case "Gate_O":
			case "Gate_P":
			case "Gate_Q":
			case "Gate_R":
			case "Gate_S":
			case "Gate_T":
			case "Gate_U":
			case "Gate_V":
			case "Gate_W":
			case "Gate_X":
			case "Gate_Y":
			case "Gate_Z":
			return true;
			default:
			// Null, empty, numeric and differently cased names all arrive here and return false.
			return false;
		}
	}

	/// <summary>
	/// Determines whether the value is defined with the enum,
	/// with a case sensitive check on the name.
	/// </summary>
	public static bool IsDefined(in ReadOnlySpan<char> name)
		=> IsDefined(name, allowMatchingMetadataAttribute: false);

	/// <summary>
	/// Determines whether the value is defined with the enum,
	/// with a case sensitive check on the name.
	/// </summary>
	public static bool IsDefined(in ReadOnlySpan<char> name, bool allowMatchingMetadataAttribute)
	{
		// Gives the same answers as the string overload, but compares the span against each
		// candidate in turn with ordinal equality. A span cannot be null; a default span is simply
		// empty.
		if (allowMatchingMetadataAttribute)
		{
			// An empty span equals the empty literal under ordinal comparison, so with the flag an
			// empty or default span counts as defined.
			if (name.Equals("", global::System.StringComparison.Ordinal))
			{
				return true;
			}
			if (name.Equals("Parking", global::System.StringComparison.Ordinal))
			{
				return true;
			}
			if (name.Equals("North Parking", global::System.StringComparison.Ordinal))
			{
				return true;
			}
			if (name.Equals("Northeast Parking", global::System.StringComparison.Ordinal))
			{
				return true;
			}
			if (name.Equals("East Parking", global::System.StringComparison.Ordinal))
			{
				return true;
			}
			if (name.Equals("Southeast Parking", global::System.StringComparison.Ordinal))
			{
				return true;
			}
			if (name.Equals("South Parking", global::System.StringComparison.Ordinal))
			{
				return true;
			}
			if (name.Equals("Southwest Parking", global::System.StringComparison.Ordinal))
			{
				return true;
			}
			if (name.Equals("West Parking", global::System.StringComparison.Ordinal))
			{
				return true;
			}
			if (name.Equals("Northwest Parking", global::System.StringComparison.Ordinal))
			{
				return true;
			}
			if (name.Equals("Gate", global::System.StringComparison.Ordinal))
			{
				return true;
			}
			if (name.Equals("Dock", global::System.StringComparison.Ordinal))
			{
				return true;
			}
			if (name.Equals("Gate A", global::System.StringComparison.Ordinal))
			{
				return true;
			}
			if (name.Equals("Gate B", global::System.StringComparison.Ordinal))
			{
				return true;
			}
			if (name.Equals("Gate C", global::System.StringComparison.Ordinal))
			{
				return true;
			}
			if (name.Equals("Gate D", global::System.StringComparison.Ordinal))
			{
				return true;
			}
			if (name.Equals("Gate E", global::System.StringComparison.Ordinal))
			{
				return true;
			}
			if (name.Equals("Gate F", global::System.StringComparison.Ordinal))
			{
				return true;
			}
			if (name.Equals("Gate G", global::System.StringComparison.Ordinal))
			{
				return true;
			}
			if (name.Equals("Gate H", global::System.StringComparison.Ordinal))
			{
				return true;
			}
			if (name.Equals("Gate I", global::System.StringComparison.Ordinal))
			{
				return true;
			}
			if (name.Equals("Gate J", global::System.StringComparison.Ordinal))
			{
				return true;
			}
			if (name.Equals("Gate K", global::System.StringComparison.Ordinal))
			{
				return true;
			}
			if (name.Equals("Gate L", global::System.StringComparison.Ordinal))
			{
				return true;
			}
			if (name.Equals("Gate M", global::System.StringComparison.Ordinal))
			{
				return true;
			}
			if (name.Equals("Gate N", global::System.StringComparison.Ordinal))
			{
				return true;
			}
			if (name.Equals("Gate O", global::System.StringComparison.Ordinal))
			{
				return true;
			}
			if (name.Equals("Gate P", global::System.StringComparison.Ordinal))
			{
				return true;
			}
			if (name.Equals("Gate Q", global::System.StringComparison.Ordinal))
			{
				return true;
			}
			if (name.Equals("Gate R", global::System.StringComparison.Ordinal))
			{
				return true;
			}
			if (name.Equals("Gate S", global::System.StringComparison.Ordinal))
			{
				return true;
			}
			if (name.Equals("Gate T", global::System.StringComparison.Ordinal))
			{
				return true;
			}
			if (name.Equals("Gate U", global::System.StringComparison.Ordinal))
			{
				return true;
			}
			if (name.Equals("Gate V", global::System.StringComparison.Ordinal))
			{
				return true;
			}
			if (name.Equals("Gate W", global::System.StringComparison.Ordinal))
			{
				return true;
			}
			if (name.Equals("Gate X", global::System.StringComparison.Ordinal))
			{
				return true;
			}
			if (name.Equals("Gate Y", global::System.StringComparison.Ordinal))
			{
				return true;
			}
			if (name.Equals("Gate Z", global::System.StringComparison.Ordinal))
			{
				return true;
			}
		}

		// Each identifier is compared in turn, so a miss costs up to 38 comparisons here, plus 38
		// more in the block above when the flag is set. The order of the checks affects only cost,
		// because no two candidates share a spelling.
		if (name.Equals("None", global::System.StringComparison.Ordinal))
		{
			return true;
		}
		if (name.Equals("Parking", global::System.StringComparison.Ordinal))
		{
			return true;
		}
		if (name.Equals("North_Parking", global::System.StringComparison.Ordinal))
		{
			return true;
		}
		if (name.Equals("NorthEast_Parking", global::System.StringComparison.Ordinal))
		{
			return true;
		}
		if (name.Equals("East_Parking", global::System.StringComparison.Ordinal))
		{
			return true;
		}
		if (name.Equals("SouthEast_Parking", global::System.StringComparison.Ordinal))
		{
			return true;
		}
		if (name.Equals("South_Parking", global::System.StringComparison.Ordinal))
		{
			return true;
		}
		if (name.Equals("SouthWest_Parking", global::System.StringComparison.Ordinal))
		{
			return true;
		}
		if (name.Equals("West_Parking", global::System.StringComparison.Ordinal))
		{
			return true;
		}
		if (name.Equals("NorthWest_Parking", global::System.StringComparison.Ordinal))
		{
			return true;
		}
		if (name.Equals("Gate", global::System.StringComparison.Ordinal))
		{
			return true;
		}
		if (name.Equals("Dock", global::System.StringComparison.Ordinal))
		{
			return true;
		}
		if (name.Equals("Gate_A", global::System.StringComparison.Ordinal))
		{
			return true;
		}
		if (name.Equals("Gate_B", global::System.StringComparison.Ordinal))
		{
			return true;
		}
		if (name.Equals("Gate_C", global::System.StringComparison.Ordinal))
		{
			return true;
		}
		if (name.Equals("Gate_D", global::System.StringComparison.Ordinal))
		{
			return true;
		}
		if (name.Equals("Gate_E", global::System.StringComparison.Ordinal))
		{
			return true;
		}
		if (name.Equals("Gate_F", global::System.StringComparison.Ordinal))
		{
			return true;
		}
		if (name.Equals("Gate_G", global::System.StringComparison.Ordinal))
		{
			return true;
		}
		if (name.Equals("Gate_H", global::System.StringComparison.Ordinal))
		{
			return true;
		}
		if (name.Equals("Gate_I", global::System.StringComparison.Ordinal))
		{
			return true;
		}
		if (name.Equals("Gate_J", global::System.StringComparison.Ordinal))
		{
			return true;
		}
		if (name.Equals("Gate_K", global::System.StringComparison.Ordinal))
		{
			return true;
		}
		if (name.Equals("Gate_L", global::System.StringComparison.Ordinal))
		{
			return true;
		}
		if (name.Equals("Gate_M", global::System.StringComparison.Ordinal))
		{
			return true;
		}
		if (name.Equals("Gate_N", global::System.StringComparison.Ordinal))
		{
			return true;
		}
		if (name.Equals("Gate_O", global::System.StringComparison.Ordinal))
		{
			return true;
		}
		if (name.Equals("Gate_P", global::System.StringComparison.Ordinal))
		{
			return true;
		}
		if (name.Equals("Gate_Q", global::System.StringComparison.Ordinal))
		{
			return true;
		}
		if (name.Equals("Gate_R", global::System.StringComparison.Ordinal))
		{
			return true;
		}
		if (name.Equals("Gate_S", global::System.StringComparison.Ordinal))
		{
			return true;
		}
		if (name.Equals("Gate_T", global::System.StringComparison.Ordinal))
		{
			return true;
		}
		if (name.Equals("Gate_U", global::System.StringComparison.Ordinal))
		{
			return true;
		}
		if (name.Equals("Gate_V", global::System.StringComparison.Ordinal))
		{
			return true;
		}
		if (name.Equals("Gate_W", global::System.StringComparison.Ordinal))
		{
			return true;
		}
		if (name.Equals("Gate_X", global::System.StringComparison.Ordinal))
		{
			return true;
		}
		if (name.Equals("Gate_Y", global::System.StringComparison.Ordinal))
		{
			return true;
		}
		if (name.Equals("Gate_Z", global::System.StringComparison.Ordinal))
		{
			return true;
		}

		// Reached for any text that spells no member exactly, numeric text included; unlike
		// TryParse, this check has no integer fallback.
		return false;
	}

	/// <summary>
	/// Retrieves an array of the values of the constants in a specified enum.
	/// This method does not honour [Display(Name =...)] attributes
	/// </summary>
	public static TaxiwayParkingName[] GetValues()
		=> new TaxiwayParkingName[]
		{
			TaxiwayParkingName.None,
			TaxiwayParkingName.Parking,
			TaxiwayParkingName.North_Parking,
			TaxiwayParkingName.NorthEast_Parking,
			TaxiwayParkingName.East_Parking,
			TaxiwayParkingName.SouthEast_Parking,
			TaxiwayParkingName.South_Parking,
			TaxiwayParkingName.SouthWest_Parking,
			TaxiwayParkingName.West_Parking,
			TaxiwayParkingName.NorthWest_Parking,
			TaxiwayParkingName.Gate,
			TaxiwayParkingName.Dock,
			TaxiwayParkingName.Gate_A,
			TaxiwayParkingName.Gate_B,
			TaxiwayParkingName.Gate_C,
			TaxiwayParkingName.Gate_D,
			TaxiwayParkingName.Gate_E,
			TaxiwayParkingName.Gate_F,
			TaxiwayParkingName.Gate_G,
			TaxiwayParkingName.Gate_H,
			TaxiwayParkingName.Gate_I,
			TaxiwayParkingName.Gate_J,
			TaxiwayParkingName.Gate_K,
			TaxiwayParkingName.Gate_L,
			TaxiwayParkingName.Gate_M,
			TaxiwayParkingName.Gate_N,
			TaxiwayParkingName.Gate_O,
			TaxiwayParkingName.Gate_P,
			TaxiwayParkingName.Gate_Q,
			TaxiwayParkingName.Gate_R,
			TaxiwayParkingName.Gate_S,
			TaxiwayParkingName.Gate_T,
			TaxiwayParkingName.Gate_U,
			TaxiwayParkingName.Gate_V,
			TaxiwayParkingName.Gate_W,
			TaxiwayParkingName.Gate_X,
			TaxiwayParkingName.Gate_Y,
			TaxiwayParkingName.Gate_Z,
			
		};

	/// <summary>
	/// Retrieves an array of the names of the constants in a specified enum.
	/// This method does not honour [Display(Name =...)] attributes
	/// </summary>
	public static string[] GetNames()
		=> new string[]
		{
			"None",
			"Parking",
			"North_Parking",
			"NorthEast_Parking",
			"East_Parking",
			"SouthEast_Parking",
			"South_Parking",
			"SouthWest_Parking",
			"West_Parking",
			"NorthWest_Parking",
			"Gate",
			"Dock",
			"Gate_A",
			"Gate_B",
			"Gate_C",
			"Gate_D",
			"Gate_E",
			"Gate_F",
			"Gate_G",
			"Gate_H",
			"Gate_I",
			"Gate_J",
			"Gate_K",
			"Gate_L",
			"Gate_M",
			"Gate_N",
			"Gate_O",
			"Gate_P",
			"Gate_Q",
			"Gate_R",
			"Gate_S",
			"Gate_T",
			"Gate_U",
			"Gate_V",
			"Gate_W",
			"Gate_X",
			"Gate_Y",
			"Gate_Z",
			
		};

	/// <summary>
	/// Parses the string <paramref name="name"/> as a <see cref="TaxiwayParkingName"/>.
	/// </summary>
	/// <exception cref="ArgumentException">Requested value was not found.</exception>
	public static TaxiwayParkingName Parse([global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] string name)
		=> TryParse(name, out var value, ignoreCase: false, allowMatchingMetadataAttribute: false)
			? value
			: ThrowValueNotFound(name);

	/// <summary>
	/// Parses the string <paramref name="name"/> as a <see cref="TaxiwayParkingName"/>.
	/// </summary>
	/// <exception cref="ArgumentException">Requested value was not found.</exception>
	public static TaxiwayParkingName Parse([global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] string name, bool ignoreCase)
	{
		// Ignores display texts entirely because it fixes allowMatchingMetadataAttribute to false.
		// With ignoreCase true, "gate_b" returns Gate_B and "Gate B" throws. A round trip through
		// ToStringFast works only for members whose display text equals their identifier (Parking,
		// Gate, Dock). Integer text such as "12" returns the value 12, cast.
		return TryParse(name, out var value, ignoreCase, allowMatchingMetadataAttribute: false)
			? value
			: ThrowValueNotFound(name);
	}

	/// <summary>
	/// Parses the string <paramref name="name"/> as a <see cref="TaxiwayParkingName"/>.
	/// </summary>
	/// <exception cref="ArgumentException">Requested value was not found.</exception>
	public static TaxiwayParkingName Parse([global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] string name, bool ignoreCase, bool allowMatchingMetadataAttribute)
		=> TryParse(name, out var value, ignoreCase, allowMatchingMetadataAttribute)
			? value
			: ThrowValueNotFound(name);

	/// <summary>
	/// Returns TaxiwayParkingName only so that a call can sit in the false branch of the
	/// conditional expressions in Parse; it always throws ArgumentException. A null name
	/// interpolates as an empty string, so Parse(null) reports "Requested value '' was not found."
	/// </summary>
	[global::System.Diagnostics.CodeAnalysis.DoesNotReturn]
	private static TaxiwayParkingName ThrowValueNotFound(string name) =>
		throw new global::System.ArgumentException($"Requested value '{name}' was not found.");

	/// <summary>
	/// Parses the string <paramref name="name"/> as a <see cref="TaxiwayParkingName"/>.
	/// </summary>
	public static bool TryParse(
	[global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] string name,
	out TaxiwayParkingName value)
		=> TryParse(name, out value, ignoreCase: false, allowMatchingMetadataAttribute: false);

	/// <summary>
	/// Parses the string <paramref name="name"/> as a <see cref="TaxiwayParkingName"/>.
	/// </summary>
	public static bool TryParse(
	[global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] string name,
	out TaxiwayParkingName value,
	bool ignoreCase)
		=> TryParse(name, out value, ignoreCase, allowMatchingMetadataAttribute: false);

	/// <summary>
	/// Parses the string <paramref name="name"/> as a <see cref="TaxiwayParkingName"/>.
	/// </summary>
	public static bool TryParse(
	[global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] string name,
	out TaxiwayParkingName value,
	bool ignoreCase,
	bool allowMatchingMetadataAttribute)
	{
		// Dispatches on ignoreCase alone. Both helpers assign value on every path, so callers
		// should read the bool result and not value to detect failure.
		if (ignoreCase)
		{
			// Case-insensitive matching applies to display texts, identifiers and, through
			// int.TryParse, digits alike.
			return TryParseIgnoreCase(name, out value, allowMatchingMetadataAttribute);
		}

		// Case-sensitive path; a null name needs no special check here because the helper's
		// switches and int.TryParse both treat null as a non-match.
		return TryParseWithCase(name, out value, allowMatchingMetadataAttribute);
	}

	private static bool TryParseIgnoreCase(
	[global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] string name,
	out TaxiwayParkingName value,
	bool allowMatchingMetadataAttribute)
	{
		// This guard is needed because every later check calls name.Equals as an instance method,
		// which would throw NullReferenceException on null. It returns false with the default
		// value instead.
		if (name is null)
		{
			value = default;
			return false;
		}

		// Display texts are tried before identifiers. Only when this block misses, or when the
		// flag is false, does control reach the identifier checks and then the integer fallback.
		if (allowMatchingMetadataAttribute)
		{
			// OrdinalIgnoreCase against an empty string matches only an empty name, so with the
			// flag "" parses to None; whitespace such as " " does not match and later fails the
			// integer parse.
			if (name.Equals("", global::System.StringComparison.OrdinalIgnoreCase))
			{
				value = TaxiwayParkingName.None;
				return true;
			}
			if (name.Equals("Parking", global::System.StringComparison.OrdinalIgnoreCase))
			{
				value = TaxiwayParkingName.Parking;
				return true;
			}
			if (name.Equals("North Parking", global::System.StringComparison.OrdinalIgnoreCase))
			{
				value = TaxiwayParkingName.North_Parking;
				return true;
			}
			if (name.Equals("Northeast Parking", global::System.StringComparison.OrdinalIgnoreCase))
			{
				value = TaxiwayParkingName.NorthEast_Parking;
				return true;
			}
			if (name.Equals("East Parking", global::System.StringComparison.OrdinalIgnoreCase))
			{
				value = TaxiwayParkingName.East_Parking;
				return true;
			}
			if (name.Equals("Southeast Parking", global::System.StringComparison.OrdinalIgnoreCase))
			{
				value = TaxiwayParkingName.SouthEast_Parking;
				return true;
			}
			if (name.Equals("South Parking", global::System.StringComparison.OrdinalIgnoreCase))
			{
				value = TaxiwayParkingName.South_Parking;
				return true;
			}
			if (name.Equals("Southwest Parking", global::System.StringComparison.OrdinalIgnoreCase))
			{
				value = TaxiwayParkingName.SouthWest_Parking;
				return true;
			}
			if (name.Equals("West Parking", global::System.StringComparison.OrdinalIgnoreCase))
			{
				value = TaxiwayParkingName.West_Parking;
				return true;
			}
			if (name.Equals("Northwest Parking", global::System.StringComparison.OrdinalIgnoreCase))
			{
				value = TaxiwayParkingName.NorthWest_Parking;
				return true;
			}
			// "Gate" is both a display text and an identifier, so with the flag it is matched
			// here, and without it further down; both give the Gate member.
			if (name.Equals("Gate", global::System.StringComparison.OrdinalIgnoreCase))
			{
				value = TaxiwayParkingName.Gate;
				return true;
			}
			if (name.Equals("Dock", global::System.StringComparison.OrdinalIgnoreCase))
			{
				value = TaxiwayParkingName.Dock;
				return true;
			}
			// Case folding is ordinal, character by character, so "gate a" and "GATE A" both give
			// Gate_A, but "Gate  A" with two spaces does not.
			if (name.Equals("Gate A", global::System.StringComparison.OrdinalIgnoreCase))
			{
				value = TaxiwayParkingName.Gate_A;
				return true;
			}
			if (name.Equals("Gate B", global::System.StringComparison.OrdinalIgnoreCase))
			{
				value = TaxiwayParkingName.Gate_B;
				return true;
			}
			if (name.Equals("Gate C", global::System.StringComparison.OrdinalIgnoreCase))
			{
				value = TaxiwayParkingName.Gate_C;
				return true;
			}
			if (name.Equals("Gate D", global::System.StringComparison.OrdinalIgnoreCase))
			{
				value = TaxiwayParkingName.Gate_D;
				return true;
			}
			if (name.Equals("Gate E", global::System.StringComparison.OrdinalIgnoreCase))
			{
				value = TaxiwayParkingName.Gate_E;
				return true;
			}
			if (name.Equals("Gate F", global::System.StringComparison.OrdinalIgnoreCase))
			{
				value = TaxiwayParkingName.Gate_F;
				return true;
			}
			if (name.Equals("Gate G", global::System.StringComparison.OrdinalIgnoreCase))
			{
				value = TaxiwayParkingName.Gate_G;
				return true;
			}
			if (name.Equals("Gate H", global::System.StringComparison.OrdinalIgnoreCase))
			{
				value = TaxiwayParkingName.Gate_H;
				return true;
			}
			if (name.Equals("Gate I", global::System.StringComparison.OrdinalIgnoreCase))
			{
				value = TaxiwayParkingName.Gate_I;
				return true;
			}
			if (name.Equals("Gate J", global::System.StringComparison.OrdinalIgnoreCase))
			{
				value = TaxiwayParkingName.Gate_J;
				return true;
			}
			if (name.Equals("Gate K", global::System.StringComparison.OrdinalIgnoreCase))
			{
				value = TaxiwayParkingName.Gate_K;
				return true;
			}
			if (name.Equals("Gate L", global::System.StringComparison.OrdinalIgnoreCase))
			{
				value = TaxiwayParkingName.Gate_L;
				return true;
			}
			if (name.Equals("Gate M", global::System.StringComparison.OrdinalIgnoreCase))
			{
				value = TaxiwayParkingName.Gate_M;
				return true;
			}
			if (name.Equals("Gate N", global::System.StringComparison.OrdinalIgnoreCase))
			{
				value = TaxiwayParkingName.Gate_N;
				return true;
			}
			if (name.Equals("Gate O", global::System.StringComparison.OrdinalIgnoreCase))
			{
				value = TaxiwayParkingName.Gate_O;
				return true;
			}
			if (name.Equals("Gate P", global::System.StringComparison.OrdinalIgnoreCase))
			{
				value = TaxiwayParkingName.Gate_P;
				return true;
			}
			if (name.Equals("Gate Q", global::System.StringComparison.OrdinalIgnoreCase))
			{
				value = TaxiwayParkingName.Gate_Q;
				return true;
			}
			if (name.Equals("Gate R", global::System.StringComparison.OrdinalIgnoreCase))
			{
				value = TaxiwayParkingName.Gate_R;
				return true;
			}
			if (name.Equals("Gate S", global::System.StringComparison.OrdinalIgnoreCase))
			{
				value = TaxiwayParkingName.Gate_S;
				return true;
			}
			if (name.Equals("Gate T", global::System.StringComparison.OrdinalIgnoreCase))
			{
				value = TaxiwayParkingName.Gate_T;
				return true;
			}
			if (name.Equals("Gate U", global::System.StringComparison.OrdinalIgnoreCase))
			{
				value = TaxiwayParkingName.Gate_U;
				return true;
			}
			if (name.Equals("Gate V", global::System.StringComparison.OrdinalIgnoreCase))
			{
				value = TaxiwayParkingName.Gate_V;
				return true;
			}
			if (name.Equals("Gate W", global::System.StringComparison.OrdinalIgnoreCase))
			{
				value = TaxiwayParkingName.Gate_W;
				return true;
			}
			if (name.Equals("Gate X", global::System.StringComparison.OrdinalIgnoreCase))
			{
				value = TaxiwayParkingName.Gate_X;
				return true;
			}
			if (name.Equals("Gate Y", global::System.StringComparison.OrdinalIgnoreCase))
			{
				value = TaxiwayParkingName.Gate_Y;
				return true;
			}
			if (name.Equals("Gate Z", global::System.StringComparison.OrdinalIgnoreCase))
			{
				value = TaxiwayParkingName.Gate_Z;
				return true;
			}
		}

		// Identifier matching ignores case with ordinal folding: "NORTHEAST_PARKING" and
		// "northeast_parking" both give NorthEast_Parking. The underscore must be present, so
		// "northeast parking" only matches through the display block when the flag is set.
		if (name.Equals("None", global::System.StringComparison.OrdinalIgnoreCase))
		{
			value = TaxiwayParkingName.None;
			return true;
		}
		if (name.Equals("Parking", global::System.StringComparison.OrdinalIgnoreCase))
		{
			value = TaxiwayParkingName.Parking;
			return true;
		}
		if (name.Equals("North_Parking", global::System.StringComparison.OrdinalIgnoreCase))
		{
			value = TaxiwayParkingName.North_Parking;
			return true;
		}
		if (name.Equals("NorthEast_Parking", global::System.StringComparison.OrdinalIgnoreCase))
		{
			value = TaxiwayParkingName.NorthEast_Parking;
			return true;
		}
		if (name.Equals("East_Parking", global::System.StringComparison.OrdinalIgnoreCase))
		{
			value = TaxiwayParkingName.East_Parking;
			return true;
		}
		if (name.Equals("SouthEast_Parking", global::System.StringComparison.OrdinalIgnoreCase))
		{
			value = TaxiwayParkingName.SouthEast_Parking;
			return true;
		}
		if (name.Equals("South_Parking", global::System.StringComparison.OrdinalIgnoreCase))
		{
			value = TaxiwayParkingName.South_Parking;
			return true;
		}
		if (name.Equals("SouthWest_Parking", global::System.StringComparison.OrdinalIgnoreCase))
		{
			value = TaxiwayParkingName.SouthWest_Parking;
			return true;
		}
		if (name.Equals("West_Parking", global::System.StringComparison.OrdinalIgnoreCase))
		{
			value = TaxiwayParkingName.West_Parking;
			return true;
		}
		if (name.Equals("NorthWest_Parking", global::System.StringComparison.OrdinalIgnoreCase))
		{
			value = TaxiwayParkingName.NorthWest_Parking;
			return true;
		}
		if (name.Equals("Gate", global::System.StringComparison.OrdinalIgnoreCase))
		{
			value = TaxiwayParkingName.Gate;
			return true;
		}
		if (name.Equals("Dock", global::System.StringComparison.OrdinalIgnoreCase))
		{
			value = TaxiwayParkingName.Dock;
			return true;
		}
		if (name.Equals("Gate_A", global::System.StringComparison.OrdinalIgnoreCase))
		{
			value = TaxiwayParkingName.Gate_A;
			return true;
		}
		if (name.Equals("Gate_B", global::System.StringComparison.OrdinalIgnoreCase))
		{
			value = TaxiwayParkingName.Gate_B;
			return true;
		}
		if (name.Equals("Gate_C", global::System.StringComparison.OrdinalIgnoreCase))
		{
			value = TaxiwayParkingName.Gate_C;
			return true;
		}
		if (name.Equals("Gate_D", global::System.StringComparison.OrdinalIgnoreCase))
		{
			value = TaxiwayParkingName.Gate_D;
			return true;
		}
		if (name.Equals("Gate_E", global::System.StringComparison.OrdinalIgnoreCase))
		{
			value = TaxiwayParkingName.Gate_E;
			return true;
		}
		if (name.Equals("Gate_F", global::System.StringComparison.OrdinalIgnoreCase))
		{
			value = TaxiwayParkingName.Gate_F;
			return true;
		}
		if (name.Equals("Gate_G", global::System.StringComparison.OrdinalIgnoreCase))
		{
			value = TaxiwayParkingName.Gate_G;
			return true;
		}
		if (name.Equals("Gate_H", global::System.StringComparison.OrdinalIgnoreCase))
		{
			value = TaxiwayParkingName.Gate_H;
			return true;
		}
		if (name.Equals("Gate_I", global::System.StringComparison.OrdinalIgnoreCase))
		{
			value = TaxiwayParkingName.Gate_I;
			return true;
		}
		if (name.Equals("Gate_J", global::System.StringComparison.OrdinalIgnoreCase))
		{
			value = TaxiwayParkingName.Gate_J;
			return true;
		}
		if (name.Equals("Gate_K", global::System.StringComparison.OrdinalIgnoreCase))
		{
			value = TaxiwayParkingName.Gate_K;
			return true;
		}
		if (name.Equals("Gate_L", global::System.StringComparison.OrdinalIgnoreCase))
		{
			value = TaxiwayParkingName.Gate_L;
			return true;
		}
		if (name.Equals("Gate_M", global::System.StringComparison.OrdinalIgnoreCase))
		{
			value = TaxiwayParkingName.Gate_M;
			return true;
		}
		if (name.Equals("Gate_N", global::System.StringComparison.OrdinalIgnoreCase))
		{
			value = TaxiwayParkingName.Gate_N;
			return true;
		}
		if (name.Equals("Gate_O", global::System.StringComparison.OrdinalIgnoreCase))
		{
			value = TaxiwayParkingName.Gate_O;
			return true;
		}
		if (name.Equals("Gate_P", global::System.StringComparison.OrdinalIgnoreCase))
		{
			value = TaxiwayParkingName.Gate_P;
			return true;
		}
		if (name.Equals("Gate_Q", global::System.StringComparison.OrdinalIgnoreCase))
		{
			value = TaxiwayParkingName.Gate_Q;
			return true;
		}
		if (name.Equals("Gate_R", global::System.StringComparison.OrdinalIgnoreCase))
		{
			value = TaxiwayParkingName.Gate_R;
			return true;
		}
		if (name.Equals("Gate_S", global::System.StringComparison.OrdinalIgnoreCase))
		{
			value = TaxiwayParkingName.Gate_S;
			return true;
		}
		if (name.Equals("Gate_T", global::System.StringComparison.OrdinalIgnoreCase))
		{
			value = TaxiwayParkingName.Gate_T;
			return true;
		}
		if (name.Equals("Gate_U", global::System.StringComparison.OrdinalIgnoreCase))
		{
			value = TaxiwayParkingName.Gate_U;
			return true;
		}
		if (name.Equals("Gate_V", global::System.StringComparison.OrdinalIgnoreCase))
		{
			value = TaxiwayParkingName.Gate_V;
			return true;
		}
		if (name.Equals("Gate_W", global::System.StringComparison.OrdinalIgnoreCase))
		{
			value = TaxiwayParkingName.Gate_W;
			return true;
		}
		if (name.Equals("Gate_X", global::System.StringComparison.OrdinalIgnoreCase))
		{
			value = TaxiwayParkingName.Gate_X;
			return true;
		}
		if (name.Equals("Gate_Y", global::System.StringComparison.OrdinalIgnoreCase))
		{
			value = TaxiwayParkingName.Gate_Y;
			return true;
		}
		if (name.Equals("Gate_Z", global::System.StringComparison.OrdinalIgnoreCase))
		{
			value = TaxiwayParkingName.Gate_Z;
			return true;
		}

		// When no name matches, any text int.TryParse accepts becomes a value. This uses
		// NumberStyles.Integer, so " 7 " and "+7" are accepted, "7.0" is not, and "99999999999"
		// fails on overflow and returns false.
		if (int.TryParse(name, out int i))
		{
			// The cast does not check the number against the member list. "999" succeeds and gives
			// a value for which IsDefined(value) returns false and which ToStringFast renders
			// through Enum.ToString, so callers that need a real member must check IsDefined.
			value = (TaxiwayParkingName)i;
			return true;
		}

		// Sets value to the enum's zero value, default, which need not be a named member; only the
		// false return signals failure.
		value = default;
		return false;
	}

	/// <summary>
	/// Uses C# switch statements on the string, which compare exactly (ordinal, case-sensitive). No
	/// null guard is needed: null matches no case, and int.TryParse returns false for null.
	/// </summary>
	private static bool TryParseWithCase(
	[global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] string name,
	out TaxiwayParkingName value,
	bool allowMatchingMetadataAttribute)
	{
		if (allowMatchingMetadataAttribute)
		{
			// This switch has no default arm. An unmatched name leaves it silently and goes on to
			// the identifier switch, so identifiers still parse when the flag is set.
			switch (name)
			{
				// None's display text is empty, so with the flag Parse("") and TryParse("")
				// succeed with None; without the flag the empty string fails every name and the
				// integer parse.
				case "":
				{
					value = TaxiwayParkingName.None;
					return true;
				}
				case "Parking":
				{
					value = TaxiwayParkingName.Parking;
					return true;
				}
				case "North Parking":
				{
					value = TaxiwayParkingName.North_Parking;
					return true;
				}
				case "Northeast Parking":
				{
					value = TaxiwayParkingName.NorthEast_Parking;
					return true;
				}
				case "East Parking":
				{
					value = TaxiwayParkingName.East_Parking;
					return true;
				}
				case "Southeast Parking":
				{
					value = TaxiwayParkingName.SouthEast_Parking;
					return true;
				}
				case "South Parking":
				{
					value = TaxiwayParkingName.South_Parking;
					return true;
				}
				case "Southwest Parking":
				{
					value = TaxiwayParkingName.SouthWest_Parking;
					return true;
				}
				case "West Parking":
				{
					value = TaxiwayParkingName.West_Parking;
					return true;
				}
				case "Northwest Parking":
				{
					value = TaxiwayParkingName.NorthWest_Parking;
					return true;
				}
				case "Gate":
				{
					value = TaxiwayParkingName.Gate;
					return true;
				}
				case "Dock":
				{
					value = TaxiwayParkingName.Dock;
					return true;
				}
				case "Gate A":
				{
					value = TaxiwayParkingName.Gate_A;
					return true;
				}
				case "Gate B":
				{
					value = TaxiwayParkingName.Gate_B;
					return true;
				}
				case "Gate C":
				{
					value = TaxiwayParkingName.Gate_C;
					return true;
				}
				case "Gate D":
				{
					value = TaxiwayParkingName.Gate_D;
					return true;
				}
				case "Gate E":
				{
					value = TaxiwayParkingName.Gate_E;
					return true;
				}
				case "Gate F":
				{
					value = TaxiwayParkingName.Gate_F;
					return true;
				}
				case "Gate G":
				{
					value = TaxiwayParkingName.Gate_G;
					return true;
				}
				case "Gate H":
				{
					value = TaxiwayParkingName.Gate_H;
					return true;
				}
				case "Gate I":
				{
					value = TaxiwayParkingName.Gate_I;
					return true;
				}
				case "Gate J":
				{
					value = TaxiwayParkingName.Gate_J;
					return true;
				}
				case "Gate K":
				{
					value = TaxiwayParkingName.Gate_K;
					return true;
				}
				case "Gate L":
				{
					value = TaxiwayParkingName.Gate_L;
					return true;
				}
				case "Gate M":
				{
					value = TaxiwayParkingName.Gate_M;
					return true;
				}
				case "Gate N":
				{
					value = TaxiwayParkingName.Gate_N;
					return true;
				}
				case "Gate O":
				{
					value = TaxiwayParkingName.Gate_O;
					return true;
				}
				case "Gate P":
				{
					value = TaxiwayParkingName.Gate_P;
					return true;
				}
				case "Gate Q":
				{
					value = TaxiwayParkingName.Gate_Q;
					return true;
				}
				case "Gate R":
				{
					value = TaxiwayParkingName.Gate_R;
					return true;
				}
				case "Gate S":
				{
					value = TaxiwayParkingName.Gate_S;
					return true;
				}
				case "Gate T":
				{
					value = TaxiwayParkingName.Gate_T;
					return true;
				}
				case "Gate U":
				{
					value = TaxiwayParkingName.Gate_U;
					return true;
				}
				case "Gate V":
				{
					value = TaxiwayParkingName.Gate_V;
					return true;
				}
				case "Gate W":
				{
					value = TaxiwayParkingName.Gate_W;
					return true;
				}
				case "Gate X":
				{
					value = TaxiwayParkingName.Gate_X;
					return true;
				}
				case "Gate Y":
				{
					value = TaxiwayParkingName.Gate_Y;
					return true;
				}
				case "Gate Z":
				{
					value = TaxiwayParkingName.Gate_Z;
					return true;
				}
			}

		}

		// Exact identifier matching: "Gate_C" gives Gate_C, while "gate_c" falls through to the
		// integer parse and fails.
		switch (name)
		{
			case "None":
			{
				value = TaxiwayParkingName.None;
				return true;
			}
			case "Parking":
			{
				value = TaxiwayParkingName.Parking;
				return true;
			}
			case "North_Parking":
			{
				value = TaxiwayParkingName.North_Parking;
				return true;
			}
			case "NorthEast_Parking":
			{
				value = TaxiwayParkingName.NorthEast_Parking;
				return true;
			}
			case "East_Parking":
			{
				value = TaxiwayParkingName.East_Parking;
				return true;
			}
			case "SouthEast_Parking":
			{
				value = TaxiwayParkingName.SouthEast_Parking;
				return true;
			}
			case "South_Parking":
			{
				value = TaxiwayParkingName.South_Parking;
				return true;
			}
			case "SouthWest_Parking":
			{
				value = TaxiwayParkingName.SouthWest_Parking;
				return true;
			}
			case "West_Parking":
			{
				value = TaxiwayParkingName.West_Parking;
				return true;
			}
			case "NorthWest_Parking":
			{
				value = TaxiwayParkingName.NorthWest_Parking;
				return true;
			}
			case "Gate":
			{
				value = TaxiwayParkingName.Gate;
				return true;
			}
			case "Dock":
			{
				value = TaxiwayParkingName.Dock;
				return true;
			}
			case "Gate_A":
			{
				value = TaxiwayParkingName.Gate_A;
				return true;
			}
			case "Gate_B":
			{
				value = TaxiwayParkingName.Gate_B;
				return true;
			}
			case "Gate_C":
			{
				value = TaxiwayParkingName.Gate_C;
				return true;
			}
			case "Gate_D":
			{
				value = TaxiwayParkingName.Gate_D;
				return true;
			}
			case "Gate_E":
			{
				value = TaxiwayParkingName.Gate_E;
				return true;
			}
			case "Gate_F":
			{
				value = TaxiwayParkingName.Gate_F;
				return true;
			}
			case "Gate_G":
			{
				value = TaxiwayParkingName.Gate_G;
				return true;
			}
			case "Gate_H":
			{
				value = TaxiwayParkingName.Gate_H;
				return true;
			}
			case "Gate_I":
			{
				value = TaxiwayParkingName.Gate_I;
				return true;
			}
			case "Gate_J":
			{
				value = TaxiwayParkingName.Gate_J;
				return true;
			}
			case "Gate_K":
			{
				value = TaxiwayParkingName.Gate_K;
				return true;
			}
			case "Gate_L":
			{
				value = TaxiwayParkingName.Gate_L;
				return true;
			}
			case "Gate_M":
			{
				value = TaxiwayParkingName.Gate_M;
				return true;
			}
			case "Gate_N":
			{
				value = TaxiwayParkingName.Gate_N;
				return true;
			}
			case "Gate_O":
			{
				value = TaxiwayParkingName.Gate_O;
				return true;
			}
			case "Gate_P":
			{
				value = TaxiwayParkingName.Gate_P;
				return true;
			}
			case "Gate_Q":
			{
				value = TaxiwayParkingName.Gate_Q;
				return true;
			}
			case "Gate_R":
			{
				value = TaxiwayParkingName.Gate_R;
				return true;
			}
			case "Gate_S":
			{
				value = TaxiwayParkingName.Gate_S;
				return true;
			}
			case "Gate_T":
			{
				value = TaxiwayParkingName.Gate_T;
				return true;
			}
			case "Gate_U":
			{
				value = TaxiwayParkingName.Gate_U;
				return true;
			}
			case "Gate_V":
			{
				value = TaxiwayParkingName.Gate_V;
				return true;
			}
			case "Gate_W":
			{
				value = TaxiwayParkingName.Gate_W;
				return true;
			}
			case "Gate_X":
			{
				value = TaxiwayParkingName.Gate_X;
				return true;
			}
			case "Gate_Y":
			{
				value = TaxiwayParkingName.Gate_Y;
				return true;
			}
			case "Gate_Z":
			{
				value = TaxiwayParkingName.Gate_Z;
				return true;
			}
		}

		// The same integer fallback as the case-insensitive path. "0" or "-1" succeeds with the
		// cast value, whether or not that value names a member.
		if (int.TryParse(name, out int i))
		{
			value = (TaxiwayParkingName)i;
			return true;
		}

		// Covers null, empty (without the flag), misspelled and overflowing input; value is the
		// zero value.
		value = default;
		return false;
	}

	/// <summary>
	/// Parses the span <paramref name="name"/> as a <see cref="TaxiwayParkingName"/>.
	/// </summary>
	/// <exception cref="ArgumentException">Requested value was not found.</exception>
	public static TaxiwayParkingName Parse([global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] scoped in ReadOnlySpan<char> name)
		=> TryParse(name, out var value, ignoreCase: false, allowMatchingMetadataAttribute: false)
			? value
			: ThrowValueNotFound(name.ToString());

	/// <summary>
	/// Parses the span <paramref name="name"/> as a <see cref="TaxiwayParkingName"/>.
	/// </summary>
	/// <exception cref="ArgumentException">Requested value was not found.</exception>
	public static TaxiwayParkingName Parse([global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] scoped in ReadOnlySpan<char> name, bool ignoreCase)
	{
		// The span is turned into a string only on failure, so only a failed parse allocates, and
		// the exception message shows the span's text.
		return TryParse(name, out var value, ignoreCase, allowMatchingMetadataAttribute: false)
			? value
			: ThrowValueNotFound(name.ToString());
	}

	/// <summary>
	/// Parses the span <paramref name="name"/> as a <see cref="TaxiwayParkingName"/>.
	/// </summary>
	/// <exception cref="ArgumentException">Requested value was not found.</exception>
	public static TaxiwayParkingName Parse([global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] scoped in ReadOnlySpan<char> name, bool ignoreCase, bool allowMatchingMetadataAttribute)
		=> TryParse(name, out var value, ignoreCase, allowMatchingMetadataAttribute)
			? value
			: ThrowValueNotFound(name.ToString());

	/// <summary>
	/// Parses the span <paramref name="name"/> as a <see cref="TaxiwayParkingName"/>.
	/// </summary>
	public static bool TryParse(
	[global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] scoped in ReadOnlySpan<char> name,
	out TaxiwayParkingName value)
		=> TryParse(name, out value, ignoreCase: false, allowMatchingMetadataAttribute: false);

	/// <summary>
	/// Parses the span <paramref name="name"/> as a <see cref="TaxiwayParkingName"/>.
	/// </summary>
	public static bool TryParse(
	[global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] scoped in ReadOnlySpan<char> name,
	out TaxiwayParkingName value,
	bool ignoreCase)
		=> TryParse(name, out value, ignoreCase, allowMatchingMetadataAttribute: false);

	/// <summary>
	/// Parses the span <paramref name="name"/> as a <see cref="TaxiwayParkingName"/>.
	/// </summary>
	public static bool TryParse(
	[global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] scoped in ReadOnlySpan<char> name,
	out TaxiwayParkingName result,
	bool ignoreCase,
	bool allowMatchingMetadataAttribute)
	{
		// Same dispatch as the string overload; here the out parameter is named result. An empty
		// span is a valid input and is handled by the matchers rather than rejected up front.
		if (ignoreCase)
		{
			return TryParseIgnoreCase(name, out result, allowMatchingMetadataAttribute);
		}

		return TryParseWithCase(name, out result, allowMatchingMetadataAttribute);
	}

	/// <summary>
	/// Needs no null guard, because a span is a value type; a default span behaves as empty. The
	/// three stages follow the string version: display texts when the flag is set, then
	/// identifiers, then integers.
	/// </summary>
	private static bool TryParseIgnoreCase(
	[global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] scoped in ReadOnlySpan<char> name,
	out TaxiwayParkingName result,
	bool allowMatchingMetadataAttribute)
	{
		if (allowMatchingMetadataAttribute)
		{
			// An empty or default span matches the empty display text, so with the flag it yields
			// None.
			if (name.Equals("", global::System.StringComparison.OrdinalIgnoreCase))
			{
				result = TaxiwayParkingName.None;
				return true;
			}
			if (name.Equals("Parking", global::System.StringComparison.OrdinalIgnoreCase))
			{
				result = TaxiwayParkingName.Parking;
				return true;
			}
			if (name.Equals("North Parking", global::System.StringComparison.OrdinalIgnoreCase))
			{
				result = TaxiwayParkingName.North_Parking;
				return true;
			}
			if (name.Equals("Northeast Parking", global::System.StringComparison.OrdinalIgnoreCase))
			{
				result = TaxiwayParkingName.NorthEast_Parking;
				return true;
			}
			if (name.Equals("East Parking", global::System.StringComparison.OrdinalIgnoreCase))
			{
				result = TaxiwayParkingName.East_Parking;
				return true;
			}
			if (name.Equals("Southeast Parking", global::System.StringComparison.OrdinalIgnoreCase))
			{
				result = TaxiwayParkingName.SouthEast_Parking;
				return true;
			}
			if (name.Equals("South Parking", global::System.StringComparison.OrdinalIgnoreCase))
			{
				result = TaxiwayParkingName.South_Parking;
				return true;
			}
			if (name.Equals("Southwest Parking", global::System.StringComparison.OrdinalIgnoreCase))
			{
				result = TaxiwayParkingName.SouthWest_Parking;
				return true;
			}
			if (name.Equals("West Parking", global::System.StringComparison.OrdinalIgnoreCase))
			{
				result = TaxiwayParkingName.West_Parking;
				return true;
			}
			if (name.Equals("Northwest Parking", global::System.StringComparison.OrdinalIgnoreCase))
			{
				result = TaxiwayParkingName.NorthWest_Parking;
				return true;
			}
			if (name.Equals("Gate", global::System.StringComparison.OrdinalIgnoreCase))
			{
				result = TaxiwayParkingName.Gate;
				return true;
			}
			if (name.Equals("Dock", global::System.StringComparison.OrdinalIgnoreCase))
			{
				result = TaxiwayParkingName.Dock;
				return true;
			}
			if (name.Equals("Gate A", global::System.StringComparison.OrdinalIgnoreCase))
			{
				result = TaxiwayParkingName.Gate_A;
				return true;
			}
			if (name.Equals("Gate B", global::System.StringComparison.OrdinalIgnoreCase))
			{
				result = TaxiwayParkingName.Gate_B;
				return true;
			}
			if (name.Equals("Gate C", global::System.StringComparison.OrdinalIgnoreCase))
			{
				result = TaxiwayParkingName.Gate_C;
				return true;
			}
			if (name.Equals("Gate D", global::System.StringComparison.OrdinalIgnoreCase))
			{
				result = TaxiwayParkingName.Gate_D;
				return true;
			}
			if (name.Equals("Gate E", global::System.StringComparison.OrdinalIgnoreCase))
			{
				result = TaxiwayParkingName.Gate_E;
				return true;
			}
			if (name.Equals("Gate F", global::System.StringComparison.OrdinalIgnoreCase))
			{
				result = TaxiwayParkingName.Gate_F;
				return true;
			}
			if (name.Equals("Gate G", global::System.StringComparison.OrdinalIgnoreCase))
			{
				result = TaxiwayParkingName.Gate_G;
				return true;
			}
			if (name.Equals("Gate H", global::System.StringComparison.OrdinalIgnoreCase))
			{
				result = TaxiwayParkingName.Gate_H;
				return true;
			}
			if (name.Equals("Gate I", global::System.StringComparison.OrdinalIgnoreCase))
			{
				result = TaxiwayParkingName.Gate_I;
				return true;
			}
			if (name.Equals("Gate J", global::System.StringComparison.OrdinalIgnoreCase))
			{
				result = TaxiwayParkingName.Gate_J;
				return true;
			}
			if (name.Equals("Gate K", global::System.StringComparison.OrdinalIgnoreCase))
			{
				result = TaxiwayParkingName.Gate_K;
				return true;
			}
			if (name.Equals("Gate L", global::System.StringComparison.OrdinalIgnoreCase))
			{
				result = TaxiwayParkingName.Gate_L;
				return true;
			}
			if (name.Equals("Gate M", global::System.StringComparison.OrdinalIgnoreCase))
			{
				result = TaxiwayParkingName.Gate_M;
				return true;
			}
			if (name.Equals("Gate N", global::System.StringComparison.OrdinalIgnoreCase))
			{
				result = TaxiwayParkingName.Gate_N;
				return true;
			}
			if (name.Equals("Gate O", global::System.StringComparison.OrdinalIgnoreCase))
			{
				result = TaxiwayParkingName.Gate_O;
				return true;
			}
			if (name.Equals("Gate P", global::System.StringComparison.OrdinalIgnoreCase))
			{
				result = TaxiwayParkingName.Gate_P;
				return true;
			}
			if (name.Equals("Gate Q", global::System.StringComparison.OrdinalIgnoreCase))
			{
				result = TaxiwayParkingName.Gate_Q;
				return true;
			}
			if (name.Equals("Gate R", global::System.StringComparison.OrdinalIgnoreCase))
			{
				result = TaxiwayParkingName.Gate_R;
				return true;
			}
			if (name.Equals("Gate S", global::System.StringComparison.OrdinalIgnoreCase))
			{
				result = TaxiwayParkingName.Gate_S;
				return true;
			}
			if (name.Equals("Gate T", global::System.StringComparison.OrdinalIgnoreCase))
			{
				result = TaxiwayParkingName.Gate_T;
				return true;
			}
			if (name.Equals("Gate U", global::System.StringComparison.OrdinalIgnoreCase))
			{
				result = TaxiwayParkingName.Gate_U;
				return true;
			}
			if (name.Equals("Gate V", global::System.StringComparison.OrdinalIgnoreCase))
			{
				result = TaxiwayParkingName.Gate_V;
				return true;
			}
			if (name.Equals("Gate W", global::System.StringComparison.OrdinalIgnoreCase))
			{
				result = TaxiwayParkingName.Gate_W;
				return true;
			}
			if (name.Equals("Gate X", global::System.StringComparison.OrdinalIgnoreCase))
			{
				result = TaxiwayParkingName.Gate_X;
				return true;
			}
			if (name.Equals("Gate Y", global::System.StringComparison.OrdinalIgnoreCase))
			{
				result = TaxiwayParkingName.Gate_Y;
				return true;
			}
			if (name.Equals("Gate Z", global::System.StringComparison.OrdinalIgnoreCase))
			{
				result = TaxiwayParkingName.Gate_Z;
				return true;
			}
		}

		// Each identifier is compared against the span without creating a string. "gate_z" gives
		// Gate_Z, while "gate z" matches only through the display block above.
		if (name.Equals("None", global::System.StringComparison.OrdinalIgnoreCase))
		{
			result = TaxiwayParkingName.None;
			return true;
		}
		if (name.Equals("Parking", global::System.StringComparison.OrdinalIgnoreCase))
		{
			result = TaxiwayParkingName.Parking;
			return true;
		}
		if (name.Equals("North_Parking", global::System.StringComparison.OrdinalIgnoreCase))
		{
			result = TaxiwayParkingName.North_Parking;
			return true;
		}
		if (name.Equals("NorthEast_Parking", global::System.StringComparison.OrdinalIgnoreCase))
		{
			result = TaxiwayParkingName.NorthEast_Parking;
			return true;
		}
		if (name.Equals("East_Parking", global::System.StringComparison.OrdinalIgnoreCase))
		{
			result = TaxiwayParkingName.East_Parking;
			return true;
		}
		if (name.Equals("SouthEast_Parking", global::System.StringComparison.OrdinalIgnoreCase))
		{
			result = TaxiwayParkingName.SouthEast_Parking;
			return true;
		}
		if (name.Equals("South_Parking", global::System.StringComparison.OrdinalIgnoreCase))
		{
			result = TaxiwayParkingName.South_Parking;
			return true;
		}
		if (name.Equals("SouthWest_Parking", global::System.StringComparison.OrdinalIgnoreCase))
		{
			result = TaxiwayParkingName.SouthWest_Parking;
			return true;
		}
		if (name.Equals("West_Parking", global::System.StringComparison.OrdinalIgnoreCase))
		{
			result = TaxiwayParkingName.West_Parking;
			return true;
		}
		if (name.Equals("NorthWest_Parking", global::System.StringComparison.OrdinalIgnoreCase))
		{
			result = TaxiwayParkingName.NorthWest_Parking;
			return true;
		}
		if (name.Equals("Gate", global::System.StringComparison.OrdinalIgnoreCase))
		{
			result = TaxiwayParkingName.Gate;
			return true;
		}
		if (name.Equals("Dock", global::System.StringComparison.OrdinalIgnoreCase))
		{
			result = TaxiwayParkingName.Dock;
			return true;
		}
		if (name.Equals("Gate_A", global::System.StringComparison.OrdinalIgnoreCase))
		{
			result = TaxiwayParkingName.Gate_A;
			return true;
		}
		if (name.Equals("Gate_B", global::System.StringComparison.OrdinalIgnoreCase))
		{
			result = TaxiwayParkingName.Gate_B;
			return true;
		}
		if (name.Equals("Gate_C", global::System.StringComparison.OrdinalIgnoreCase))
		{
			result = TaxiwayParkingName.Gate_C;
			return true;
		}
		if (name.Equals("Gate_D", global::System.StringComparison.OrdinalIgnoreCase))
		{
			result = TaxiwayParkingName.Gate_D;
			return true;
		}
		if (name.Equals("Gate_E", global::System.StringComparison.OrdinalIgnoreCase))
		{
			result = TaxiwayParkingName.Gate_E;
			return true;
		}
		if (name.Equals("Gate_F", global::System.StringComparison.OrdinalIgnoreCase))
		{
			result = TaxiwayParkingName.Gate_F;
			return true;
		}
		if (name.Equals("Gate_G", global::System.StringComparison.OrdinalIgnoreCase))
		{
			result = TaxiwayParkingName.Gate_G;
			return true;
		}
		if (name.Equals("Gate_H", global::System.StringComparison.OrdinalIgnoreCase))
		{
			result = TaxiwayParkingName.Gate_H;
			return true;
		}
		if (name.Equals("Gate_I", global::System.StringComparison.OrdinalIgnoreCase))
		{
			result = TaxiwayParkingName.Gate_I;
			return true;
		}
		if (name.Equals("Gate_J", global::System.StringComparison.OrdinalIgnoreCase))
		{
			result = TaxiwayParkingName.Gate_J;
			return true;
		}
		if (name.Equals("Gate_K", global::System.StringComparison.OrdinalIgnoreCase))
		{
			result = TaxiwayParkingName.Gate_K;
			return true;
		}
		if (name.Equals("Gate_L", global::System.StringComparison.OrdinalIgnoreCase))
		{
			result = TaxiwayParkingName.Gate_L;
			return true;
		}
		if (name.Equals("Gate_M", global::System.StringComparison.OrdinalIgnoreCase))
		{
			result = TaxiwayParkingName.Gate_M;
			return true;
		}
		if (name.Equals("Gate_N", global::System.StringComparison.OrdinalIgnoreCase))
		{
			result = TaxiwayParkingName.Gate_N;
			return true;
		}
		if (name.Equals("Gate_O", global::System.StringComparison.OrdinalIgnoreCase))
		{
			result = TaxiwayParkingName.Gate_O;
			return true;
		}
		if (name.Equals("Gate_P", global::System.StringComparison.OrdinalIgnoreCase))
		{
			result = TaxiwayParkingName.Gate_P;
			return true;
		}
		if (name.Equals("Gate_Q", global::System.StringComparison.OrdinalIgnoreCase))
		{
			result = TaxiwayParkingName.Gate_Q;
			return true;
		}
		if (name.Equals("Gate_R", global::System.StringComparison.OrdinalIgnoreCase))
		{
			result = TaxiwayParkingName.Gate_R;
			return true;
		}
		if (name.Equals("Gate_S", global::System.StringComparison.OrdinalIgnoreCase))
		{
			result = TaxiwayParkingName.Gate_S;
			return true;
		}
		if (name.Equals("Gate_T", global::System.StringComparison.OrdinalIgnoreCase))
		{
			result = TaxiwayParkingName.Gate_T;
			return true;
		}
		if (name.Equals("Gate_U", global::System.StringComparison.OrdinalIgnoreCase))
		{
			result = TaxiwayParkingName.Gate_U;
			return true;
		}
		if (name.Equals("Gate_V", global::System.StringComparison.OrdinalIgnoreCase))
		{
			result = TaxiwayParkingName.Gate_V;
			return true;
		}
		if (name.Equals("Gate_W", global::System.StringComparison.OrdinalIgnoreCase))
		{
			result = TaxiwayParkingName.Gate_W;
			return true;
		}
		if (name.Equals("Gate_X", global::System.StringComparison.OrdinalIgnoreCase))
		{
			result = TaxiwayParkingName.Gate_X;
			return true;
		}
		if (name.Equals("Gate_Y", global::System.StringComparison.OrdinalIgnoreCase))
		{
			result = TaxiwayParkingName.Gate_Y;
			return true;
		}
		if (name.Equals("Gate_Z", global::System.StringComparison.OrdinalIgnoreCase))
		{
			result = TaxiwayParkingName.Gate_Z;
			return true;
		}

		// Uses the span overload of int.TryParse with the same integer rules as the string path,
		// so text such as "42" gives the cast value 42 without allocating.
		if (int.TryParse(name, out int i))
		{
			result = (TaxiwayParkingName)i;
			return true;
		}

		// The zero value, default, is written even on failure, because out parameters must be
		// assigned; the false return is what reports failure.
		result = default;
		return false;
	}

	/// <summary>
	/// Uses ordinal Equals chains instead of a switch, giving the same matches as the string switch
	/// version, so the string and span forms of Parse agree on every input.
	/// </summary>
	private static bool TryParseWithCase(
	[global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] scoped in ReadOnlySpan<char> name,
	out TaxiwayParkingName result,
	bool allowMatchingMetadataAttribute)
	{
		if (allowMatchingMetadataAttribute)
		{
			// Ordinal equality with an empty literal matches only an empty span, so with the flag
			// an empty or default span returns None.
			if (name.Equals("", global::System.StringComparison.Ordinal))
			{
				result = TaxiwayParkingName.None;
				return true;
			}
			if (name.Equals("Parking", global::System.StringComparison.Ordinal))
			{
				result = TaxiwayParkingName.Parking;
				return true;
			}
			if (name.Equals("North Parking", global::System.StringComparison.Ordinal))
			{
				result = TaxiwayParkingName.North_Parking;
				return true;
			}
			if (name.Equals("Northeast Parking", global::System.StringComparison.Ordinal))
			{
				result = TaxiwayParkingName.NorthEast_Parking;
				return true;
			}
			if (name.Equals("East Parking", global::System.StringComparison.Ordinal))
			{
				result = TaxiwayParkingName.East_Parking;
				return true;
			}
			if (name.Equals("Southeast Parking", global::System.StringComparison.Ordinal))
			{
				result = TaxiwayParkingName.SouthEast_Parking;
				return true;
			}
			if (name.Equals("South Parking", global::System.StringComparison.Ordinal))
			{
				result = TaxiwayParkingName.South_Parking;
				return true;
			}
			if (name.Equals("Southwest Parking", global::System.StringComparison.Ordinal))
			{
				result = TaxiwayParkingName.SouthWest_Parking;
				return true;
			}
			if (name.Equals("West Parking", global::System.StringComparison.Ordinal))
			{
				result = TaxiwayParkingName.West_Parking;
				return true;
			}
			if (name.Equals("Northwest Parking", global::System.StringComparison.Ordinal))
			{
				result = TaxiwayParkingName.NorthWest_Parking;
				return true;
			}
			if (name.Equals("Gate", global::System.StringComparison.Ordinal))
			{
				result = TaxiwayParkingName.Gate;
				return true;
			}
			if (name.Equals("Dock", global::System.StringComparison.Ordinal))
			{
				result = TaxiwayParkingName.Dock;
				return true;
			}
			if (name.Equals("Gate A", global::System.StringComparison.Ordinal))
			{
				result = TaxiwayParkingName.Gate_A;
				return true;
			}
			if (name.Equals("Gate B", global::System.StringComparison.Ordinal))
			{
				result = TaxiwayParkingName.Gate_B;
				return true;
			}
			if (name.Equals("Gate C", global::System.StringComparison.Ordinal))
			{
				result = TaxiwayParkingName.Gate_C;
				return true;
			}
			if (name.Equals("Gate D", global::System.StringComparison.Ordinal))
			{
				result = TaxiwayParkingName.Gate_D;
				return true;
			}
			if (name.Equals("Gate E", global::System.StringComparison.Ordinal))
			{
				result = TaxiwayParkingName.Gate_E;
				return true;
			}
			if (name.Equals("Gate F", global::System.StringComparison.Ordinal))
			{
				result = TaxiwayParkingName.Gate_F;
				return true;
			}
			if (name.Equals("Gate G", global::System.StringComparison.Ordinal))
			{
				result = TaxiwayParkingName.Gate_G;
				return true;
			}
			if (name.Equals("Gate H", global::System.StringComparison.Ordinal))
			{
				result = TaxiwayParkingName.Gate_H;
				return true;
			}
			if (name.Equals("Gate I", global::System.StringComparison.Ordinal))
			{
				result = TaxiwayParkingName.Gate_I;
				return true;
			}
			if (name.Equals("Gate J", global::System.StringComparison.Ordinal))
			{
				result = TaxiwayParkingName.Gate_J;
				return true;
			}
			if (name.Equals("Gate K", global::System.StringComparison.Ordinal))
			{
				result = TaxiwayParkingName.Gate_K;
				return true;
			}
			if (name.Equals("Gate L", global::System.StringComparison.Ordinal))
			{
				result = TaxiwayParkingName.Gate_L;
				return true;
			}
			if (name.Equals("Gate M", global::System.StringComparison.Ordinal))
			{
				result = TaxiwayParkingName.Gate_M;
				return true;
			}
			if (name.Equals("Gate N", global::System.StringComparison.Ordinal))
			{
				result = TaxiwayParkingName.Gate_N;
				return true;
			}
			if (name.Equals("Gate O", global::System.StringComparison.Ordinal))
			{
				result = TaxiwayParkingName.Gate_O;
				return true;
			}
			if (name.Equals("Gate P", global::System.StringComparison.Ordinal))
			{
				result = TaxiwayParkingName.Gate_P;
				return true;
			}
			if (name.Equals("Gate Q", global::System.StringComparison.Ordinal))
			{
				result = TaxiwayParkingName.Gate_Q;
				return true;
			}
			if (name.Equals("Gate R", global::System.StringComparison.Ordinal))
			{
				result = TaxiwayParkingName.Gate_R;
				return true;
			}
			if (name.Equals("Gate S", global::System.StringComparison.Ordinal))
			{
				result = TaxiwayParkingName.Gate_S;
				return true;
			}
			if (name.Equals("Gate T", global::System.StringComparison.Ordinal))
			{
				result = TaxiwayParkingName.Gate_T;
				return true;
			}
			if (name.Equals("Gate U", global::System.StringComparison.Ordinal))
			{
				result = TaxiwayParkingName.Gate_U;
				return true;
			}
			if (name.Equals("Gate V", global::System.StringComparison.Ordinal))
			{
				result = TaxiwayParkingName.Gate_V;
				return true;
			}
			if (name.Equals("Gate W", global::System.StringComparison.Ordinal))
			{
				result = TaxiwayParkingName.Gate_W;
				return true;
			}
			if (name.Equals("Gate X", global::System.StringComparison.Ordinal))
			{
				result = TaxiwayParkingName.Gate_X;
				return true;
			}
			if (name.Equals("Gate Y", global::System.StringComparison.Ordinal))
			{
				result = TaxiwayParkingName.Gate_Y;
				return true;
			}
			if (name.Equals("Gate Z", global::System.StringComparison.Ordinal))
			{
				result = TaxiwayParkingName.Gate_Z;
				return true;
			}
		}

		// Exact, case-sensitive identifier check: "SouthWest_Parking" succeeds, while
		// "Southwest_Parking" differs in one letter's case and fails here.
		if (name.Equals("None", global::System.StringComparison.Ordinal))
		{
			result = TaxiwayParkingName.None;
			return true;
		}
		if (name.Equals("Parking", global::System.StringComparison.Ordinal))
		{
			result = TaxiwayParkingName.Parking;
			return true;
		}
		if (name.Equals("North_Parking", global::System.StringComparison.Ordinal))
		{
			result = TaxiwayParkingName.North_Parking;
			return true;
		}
		if (name.Equals("NorthEast_Parking", global::System.StringComparison.Ordinal))
		{
			result = TaxiwayParkingName.NorthEast_Parking;
			return true;
		}
		if (name.Equals("East_Parking", global::System.StringComparison.Ordinal))
		{
			result = TaxiwayParkingName.East_Parking;
			return true;
		}
		if (name.Equals("SouthEast_Parking", global::System.StringComparison.Ordinal))
		{
			result = TaxiwayParkingName.SouthEast_Parking;
			return true;
		}
		if (name.Equals("South_Parking", global::System.StringComparison.Ordinal))
		{
			result = TaxiwayParkingName.South_Parking;
			return true;
		}
		if (name.Equals("SouthWest_Parking", global::System.StringComparison.Ordinal))
		{
			result = TaxiwayParkingName.SouthWest_Parking;
			return true;
		}
		if (name.Equals("West_Parking", global::System.StringComparison.Ordinal))
		{
			result = TaxiwayParkingName.West_Parking;
			return true;
		}
		if (name.Equals("NorthWest_Parking", global::System.StringComparison.Ordinal))
		{
			result = TaxiwayParkingName.NorthWest_Parking;
			return true;
		}
		if (name.Equals("Gate", global::System.StringComparison.Ordinal))
		{
			result = TaxiwayParkingName.Gate;
			return true;
		}
		if (name.Equals("Dock", global::System.StringComparison.Ordinal))
		{
			result = TaxiwayParkingName.Dock;
			return true;
		}
		if (name.Equals("Gate_A", global::System.StringComparison.Ordinal))
		{
			result = TaxiwayParkingName.Gate_A;
			return true;
		}
		if (name.Equals("Gate_B", global::System.StringComparison.Ordinal))
		{
			result = TaxiwayParkingName.Gate_B;
			return true;
		}
		if (name.Equals("Gate_C", global::System.StringComparison.Ordinal))
		{
			result = TaxiwayParkingName.Gate_C;
			return true;
		}
		if (name.Equals("Gate_D", global::System.StringComparison.Ordinal))
		{
			result = TaxiwayParkingName.Gate_D;
			return true;
		}
		if (name.Equals("Gate_E", global::System.StringComparison.Ordinal))
		{
			result = TaxiwayParkingName.Gate_E;
			return true;
		}
		if (name.Equals("Gate_F", global::System.StringComparison.Ordinal))
		{
			result = TaxiwayParkingName.Gate_F;
			return true;
		}
		if (name.Equals("Gate_G", global::System.StringComparison.Ordinal))
		{
			result = TaxiwayParkingName.Gate_G;
			return true;
		}
		if (name.Equals("Gate_H", global::System.StringComparison.Ordinal))
		{
			result = TaxiwayParkingName.Gate_H;
			return true;
		}
		if (name.Equals("Gate_I", global::System.StringComparison.Ordinal))
		{
			result = TaxiwayParkingName.Gate_I;
			return true;
		}
		if (name.Equals("Gate_J", global::System.StringComparison.Ordinal))
		{
			result = TaxiwayParkingName.Gate_J;
			return true;
		}
		if (name.Equals("Gate_K", global::System.StringComparison.Ordinal))
		{
			result = TaxiwayParkingName.Gate_K;
			return true;
		}
		if (name.Equals("Gate_L", global::System.StringComparison.Ordinal))
		{
			result = TaxiwayParkingName.Gate_L;
			return true;
		}
		if (name.Equals("Gate_M", global::System.StringComparison.Ordinal))
		{
			result = TaxiwayParkingName.Gate_M;
			return true;
		}
		if (name.Equals("Gate_N", global::System.StringComparison.Ordinal))
		{
			result = TaxiwayParkingName.Gate_N;
			return true;
		}
		if (name.Equals("Gate_O", global::System.StringComparison.Ordinal))
		{
			result = TaxiwayParkingName.Gate_O;
			return true;
		}
		if (name.Equals("Gate_P", global::System.StringComparison.Ordinal))
		{
			result = TaxiwayParkingName.Gate_P;
			return true;
		}
		if (name.Equals("Gate_Q", global::System.StringComparison.Ordinal))
		{
			result = TaxiwayParkingName.Gate_Q;
			return true;
		}
		if (name.Equals("Gate_R", global::System.StringComparison.Ordinal))
		{
			result = TaxiwayParkingName.Gate_R;
			return true;
		}
		if (name.Equals("Gate_S", global::System.StringComparison.Ordinal))
		{
			result = TaxiwayParkingName.Gate_S;
			return true;
		}
		if (name.Equals("Gate_T", global::System.StringComparison.Ordinal))
		{
			result = TaxiwayParkingName.Gate_T;
			return true;
		}
		if (name.Equals("Gate_U", global::System.StringComparison.Ordinal))
		{
			result = TaxiwayParkingName.Gate_U;
			return true;
		}
		if (name.Equals("Gate_V", global::System.StringComparison.Ordinal))
		{
			result = TaxiwayParkingName.Gate_V;
			return true;
		}
		if (name.Equals("Gate_W", global::System.StringComparison.Ordinal))
		{
			result = TaxiwayParkingName.Gate_W;
			return true;
		}
		if (name.Equals("Gate_X", global::System.StringComparison.Ordinal))
		{
			result = TaxiwayParkingName.Gate_X;
			return true;
		}
		if (name.Equals("Gate_Y", global::System.StringComparison.Ordinal))
		{
			result = TaxiwayParkingName.Gate_Y;
			return true;
		}
		if (name.Equals("Gate_Z", global::System.StringComparison.Ordinal))
		{
			result = TaxiwayParkingName.Gate_Z;
			return true;
		}

		// The last stage, reached when no name matches: integer text becomes a cast value,
		// accepted whether or not it names a member; overflowing digits fail.
		if (int.TryParse(name, out int i))
		{
			result = (TaxiwayParkingName)i;
			return true;
		}

		// No name or integer matched; result becomes the zero value and false is returned, which
		// span Parse turns into an ArgumentException.
		result = default;
		return false;
	}
}
