namespace Acars.Models.Client.Enums;

#nullable enable
#pragma warning disable CS0162 // Unreachable code detected
#pragma warning disable CS0219 // Variable is assigned but its value is never used

/// <summary>
/// Provides extension methods for the <see cref = "global::Acars.Models.Client.Enums.PirepState" />.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCode("NetEscapades.EnumGenerators", "1.0.0-beta09")]
public static class PirepStateExtensions
{
	/// <summary>
	/// Gets the number of members in <see cref = "global::Acars.Models.Client.Enums.PirepState" />.
	/// </summary>
	public const int Length = 19;
	/// <summary>
	/// Returns the string representation of the value of the specified
	/// instance of <see cref = "global::Acars.Models.Client.Enums.PirepState" />.
	/// </summary>
	/// <param name = "value">The value to convert.</param>
	/// <returns>
	/// The string representation of the specified value;
	/// otherwise, <c>value.ToString()</c> if the value isn't defined.
	/// </returns>
	public static string ToStringFast(this PirepState value)
		=> value switch
		{
		 PirepState.NotRunning => "Not Running",
		 PirepState.Initialized => "Initialized",
		 PirepState.Boarding => "Boarding",
		 PirepState.Pushback => "Pushback",
		 PirepState.TaxiOut => "Taxi Out",
		 PirepState.Takeoff => "Takeoff",
		 PirepState.Enroute => "Enroute",
		 PirepState.Approach => "Approach",
		 PirepState.Final => "Final",
		 PirepState.Landed => "Landed",
		 PirepState.TaxiIn => "Taxi In",
		 PirepState.Arrived => "Arrived",
		 PirepState.Cancelled => "Cancelled",
		 PirepState.Filed => "Filed",
		 PirepState.Paused => "Paused",
		 PirepState.OnBlock => "On Block",
		 PirepState.InitialClimb => "Climb Out",
		 PirepState.EmergencyDescend => "Emergency Descent",
		 PirepState.EmergencyDiversion => "Emergency Diversion",
		 _ => value.ToString(),
		};
	
	/// <summary>
	/// Returns a value indicating if given value is defined within the
	/// <see cref = "global::Acars.Models.Client.Enums.PirepState" /> enum.
	/// </summary>
	/// <param name = "value">The value to check.</param>
	/// <returns>
	/// <c>true</c> if the value is defined within the enumeration; otherwise <c>false</c>.
	/// </returns>
	public static bool IsDefined(PirepState value)
		=> value switch
		{
		 PirepState.NotRunning => true,
		 PirepState.Initialized => true,
		 PirepState.Boarding => true,
		 PirepState.Pushback => true,
		 PirepState.TaxiOut => true,
		 PirepState.Takeoff => true,
		 PirepState.Enroute => true,
		 PirepState.Approach => true,
		 PirepState.Final => true,
		 PirepState.Landed => true,
		 PirepState.TaxiIn => true,
		 PirepState.Arrived => true,
		 PirepState.Cancelled => true,
		 PirepState.Filed => true,
		 PirepState.Paused => true,
		 PirepState.OnBlock => true,
		 PirepState.InitialClimb => true,
		 PirepState.EmergencyDescend => true,
		 PirepState.EmergencyDiversion => true,
		 _ => false,
		};

	/// <summary>
	/// Returns a value indicating if given name is defined within the
	/// <see cref = "global::Acars.Models.Client.Enums.PirepState" /> enum.
	/// </summary>
	/// <param name = "name">The name to check.</param>
	/// <returns>
	/// <c>true</c> if the value is defined within the enumeration; otherwise <c>false</c>.
	/// </returns>
	public static bool IsDefined(string name)
	{
		// Delegates with labels off, so only exact member names such as "NotRunning" return true;
		// "Not Running" returns false here.
		return IsDefined(name, false);
	}

	/// <summary>
	/// Returns a value indicating if given name is defined within the
	/// <see cref = "global::Acars.Models.Client.Enums.PirepState" /> enum.
	/// </summary>
	/// <param name = "name">The name to check.</param>
	/// <param name="allowMatchingMetadataAttribute"><c>true</c> to also match the display names of the members.</param>
	/// <returns>
	/// <c>true</c> if the value is defined within the enumeration; otherwise <c>false</c>.
	/// </returns>
	public static bool IsDefined(string name, bool allowMatchingMetadataAttribute)
	{
        // Labels are checked first and the member names are always checked afterwards, so passing
        // true never stops a plain member name such as "TaxiOut" from being found.
        if (allowMatchingMetadataAttribute)
        {
            // A null name matches no case and falls to the second switch, which also returns false
            // for null.
            switch (name)
            {
                case "Not Running":
					return true;
                case "Initialized":
					return true;
                case "Boarding":
					return true;
                case "Pushback":
					return true;
                case "Taxi Out":
					return true;
                case "Takeoff":
					return true;
                case "Enroute":
					return true;
                case "Approach":
					return true;
                case "Final":
					return true;
                case "Landed":
					return true;
                case "Taxi In":
					return true;
                case "Arrived":
					return true;
                case "Cancelled":
					return true;
                case "Filed":
					return true;
                case "Paused":
					return true;
                case "On Block":
					return true;
                case "Climb Out":
					return true;
                default:
                    break;
            }
        }
		// Unlike TryParse, this name check has no numeric fallback: "5" returns false here while
		// TryParse("5") succeeds, so IsDefined(name) and a successful parse do not agree on
		// numeric text.
		switch (name)
		{
			case "NotRunning":
				return true;
			case "Initialized":
				return true;
			case "Boarding":
				return true;
			case "Pushback":
				return true;
			case "TaxiOut":
				return true;
			case "Takeoff":
				return true;
			case "Enroute":
				return true;
			case "Approach":
				return true;
			case "Final":
				return true;
			case "Landed":
				return true;
			case "TaxiIn":
				return true;
			case "Arrived":
				return true;
			case "Cancelled":
				return true;
			case "Filed":
				return true;
			case "Paused":
				return true;
			case "OnBlock":
				return true;
			case "InitialClimb":
				return true;
			default:
				return false;
		}
	}

	/// <summary>
	/// Returns a value indicating if given name is defined within the
	/// <see cref = "global::Acars.Models.Client.Enums.PirepState" /> enum.
	/// </summary>
	/// <param name = "name">The name to check.</param>
	/// <returns>
	/// <c>true</c> if the value is defined within the enumeration; otherwise <c>false</c>.
	/// </returns>
	public static bool IsDefined(in ReadOnlySpan<char> name)
	{
		// Same as the string overload: exact member names only, no labels, no numbers.
		return IsDefined(in name, false);
	}

    /// <summary>
	/// Returns a value indicating if given name is defined within the
	/// <see cref = "global::Acars.Models.Client.Enums.PirepState" /> enum.
	/// </summary>
	/// <param name = "name">The name to check.</param>
	/// <param name="allowMatchingMetadataAttribute"><c>true</c> to also match the display names of the members.</param>
	/// <returns>
	/// <c>true</c> if the value is defined within the enumeration; otherwise <c>false</c>.
	/// </returns>
	public static bool IsDefined(in ReadOnlySpan<char> name, bool allowMatchingMetadataAttribute)
	{
        // Matching is ordinal and case-sensitive in every IsDefined overload, so "taxiout" is not
        // defined even though TryParse with ignoreCase accepts it.
        if (allowMatchingMetadataAttribute)
        {
            if (name.Equals("Not Running".AsSpan(), StringComparison.Ordinal))
            {
                return true;
            }
            if (name.Equals("Initialized".AsSpan(), StringComparison.Ordinal))
            {
                return true;
            }
            if (name.Equals("Boarding".AsSpan(), StringComparison.Ordinal))
            {
                return true;
            }
            if (name.Equals("Pushback".AsSpan(), StringComparison.Ordinal))
            {
                return true;
            }
            if (name.Equals("Taxi Out".AsSpan(), StringComparison.Ordinal))
            {
                return true;
            }
            if (name.Equals("Takeoff".AsSpan(), StringComparison.Ordinal))
            {
                return true;
            }
            if (name.Equals("Enroute".AsSpan(), StringComparison.Ordinal))
            {
                return true;
            }
            if (name.Equals("Approach".AsSpan(), StringComparison.Ordinal))
            {
                return true;
            }
            if (name.Equals("Final".AsSpan(), StringComparison.Ordinal))
            {
                return true;
            }
            if (name.Equals("Landed".AsSpan(), StringComparison.Ordinal))
            {
                return true;
            }
            if (name.Equals("Taxi In".AsSpan(), StringComparison.Ordinal))
            {
                return true;
            }
            if (name.Equals("Arrived".AsSpan(), StringComparison.Ordinal))
            {
                return true;
            }
            if (name.Equals("Cancelled".AsSpan(), StringComparison.Ordinal))
            {
                return true;
            }
            if (name.Equals("Filed".AsSpan(), StringComparison.Ordinal))
            {
                return true;
            }
            if (name.Equals("Paused".AsSpan(), StringComparison.Ordinal))
            {
                return true;
            }
            if (name.Equals("On Block".AsSpan(), StringComparison.Ordinal))
            {
                return true;
            }
            if (name.Equals("Climb Out".AsSpan(), StringComparison.Ordinal))
            {
                return true;
            }
        }
		// No numeric fallback in the span version either; only the 17 member names, and the labels
		// when asked for, count as defined.
		if (name.Equals("NotRunning".AsSpan(), StringComparison.Ordinal))
		{
			return true;
		}
		if (name.Equals("Initialized".AsSpan(), StringComparison.Ordinal))
		{
			return true;
		}
		if (name.Equals("Boarding".AsSpan(), StringComparison.Ordinal))
		{
			return true;
		}
		if (name.Equals("Pushback".AsSpan(), StringComparison.Ordinal))
		{
			return true;
		}
		if (name.Equals("TaxiOut".AsSpan(), StringComparison.Ordinal))
		{
			return true;
		}
		if (name.Equals("Takeoff".AsSpan(), StringComparison.Ordinal))
		{
			return true;
		}
		if (name.Equals("Enroute".AsSpan(), StringComparison.Ordinal))
		{
			return true;
		}
		if (name.Equals("Approach".AsSpan(), StringComparison.Ordinal))
		{
			return true;
		}
		if (name.Equals("Final".AsSpan(), StringComparison.Ordinal))
		{
			return true;
		}
		if (name.Equals("Landed".AsSpan(), StringComparison.Ordinal))
		{
			return true;
		}
		if (name.Equals("TaxiIn".AsSpan(), StringComparison.Ordinal))
		{
			return true;
		}
		if (name.Equals("Arrived".AsSpan(), StringComparison.Ordinal))
		{
			return true;
		}
		if (name.Equals("Cancelled".AsSpan(), StringComparison.Ordinal))
		{
			return true;
		}
		if (name.Equals("Filed".AsSpan(), StringComparison.Ordinal))
		{
			return true;
		}
		if (name.Equals("Paused".AsSpan(), StringComparison.Ordinal))
		{
			return true;
		}
		if (name.Equals("OnBlock".AsSpan(), StringComparison.Ordinal))
		{
			return true;
		}
		if (name.Equals("InitialClimb".AsSpan(), StringComparison.Ordinal))
		{
			return true;
		}

        return false;
	}

	/// <summary>
	/// Retrieves an <see cref = "global::Acars.Models.Client.Enums.PirepState" /> instance parsed from the string.
	/// </summary>
	/// <param name = "name">The name to parse.</param>
	/// <returns>
	/// <see cref = "global::Acars.Models.Client.Enums.PirepState" />.
	/// </returns>
	public static PirepState Parse([global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] string? name)
	{
		// Parse goes through the case-sensitive TryParse without labels, so it inherits the
		// numeric fallback: "3" returns a value instead of throwing.
		return TryParse(name, out var value) ? value : ThrowValueNotFound(name);
	}

	/// <summary>
	/// Retrieves an <see cref = "global::Acars.Models.Client.Enums.PirepState" /> instance parsed from the string.
	/// </summary>
	/// <param name = "name">The name to parse.</param>
	/// <param name="ignoreCase"><code>true</code> to ignore case; <code>false</code> to regard case.</param>
	/// <returns>
	/// <see cref = "global::Acars.Models.Client.Enums.PirepState" />.
	/// </returns>
	public static PirepState Parse([global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] string? name, bool ignoreCase)
	{
		return TryParse(name, out var value, ignoreCase) ? value : ThrowValueNotFound(name);
	}

    /// <summary>
	/// Retrieves an <see cref = "global::Acars.Models.Client.Enums.PirepState" /> instance parsed from the string.
	/// </summary>
	/// <param name = "name">The name to parse.</param>
	/// <param name="ignoreCase"><code>true</code> to ignore case; <code>false</code> to regard case.</param>
    /// <param name="allowMatchingMetadataAttribute"><c>true</c> to also match the display names of the members.</param>
	/// <returns>
	/// <see cref = "global::Acars.Models.Client.Enums.PirepState" />.
	/// </returns>
	public static PirepState Parse([global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] string? name, bool ignoreCase, bool allowMatchingMetadataAttribute)
	{
		// Throws ArgumentException only when no name, label or number matches; an undefined number
		// does not throw.
		return TryParse(name, out var value, ignoreCase, allowMatchingMetadataAttribute) ? value : ThrowValueNotFound(name);
	}

	/// <summary>
	/// Marked DoesNotReturn so flow analysis treats the throw branch of each Parse ternary as
	/// ending there, which lets the method be used where a PirepState is expected.
	/// </summary>
	[global::System.Diagnostics.CodeAnalysis.DoesNotReturn]
	private static PirepState ThrowValueNotFound(string? name)
	{
		// A null name is interpolated as empty text, so the message reads "Requested value '' was
		// not found." for both null and empty input.
		throw new ArgumentException($"Requested value '{name}' was not found.");
	}

	/// <summary>
	/// Tries to retrieve an <see cref = "global::Acars.Models.Client.Enums.PirepState" /> instance parsed from the string.
	/// </summary>
	/// <param name = "name">The name to parse.</param>
	/// <param name="value">Contains the parsed value.</param>
	/// <returns>
	/// <c>true</c> if the given name is a member of the named constants; otherwise <c>false</c>.
	/// </returns>
	/// <remarks>
	/// Only matches exact case.
	/// </remarks>
	public static bool TryParse([global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] string? name, out PirepState value)
	{
		// This overload always matches exact case and never matches the display labels.
		return TryParse(name, out value, false);
	}

	/// <summary>
	/// Tries to retrieve an <see cref = "global::Acars.Models.Client.Enums.PirepState" /> instance parsed from the string.
	/// </summary>
	/// <param name = "name">The name to parse.</param>
	/// <param name="value">Contains the parsed value.</param>
	/// <param name="ignoreCase"><code>true</code> to ignore case; <code>false</code> to regard case.</param>
	/// <returns>
	/// <c>true</c> if the given name is a member of the named constants; otherwise <c>false</c>.
	/// </returns>
	public static bool TryParse([global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] string? name, out PirepState value, bool ignoreCase)
	{
		// Passing false here means the display labels are never tried by this overload; use the
		// four-argument form to match them.
		return ignoreCase
			? TryParseIgnoreCase(name, out value, false)
			: TryParseWithCase(name, out value, false);
	}

    /// <summary>
	/// Tries to retrieve an <see cref = "global::Acars.Models.Client.Enums.PirepState" /> instance parsed from the string.
	/// </summary>
	/// <param name = "name">The name to parse.</param>
	/// <param name="value">Contains the parsed value.</param>
	/// <param name="ignoreCase"><code>true</code> to ignore case; <code>false</code> to regard case.</param>
    /// <param name="allowMatchingMetadataAttribute"><c>true</c> to also match the display names of the members.</param>
	/// <returns>
	/// <c>true</c> if the given name is a member of the named constants; otherwise <c>false</c>.
	/// </returns>
	public static bool TryParse([global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] string? name, out PirepState value, bool ignoreCase, bool allowMatchingMetadataAttribute)
	{
		return ignoreCase
			? TryParseIgnoreCase(name, out value, allowMatchingMetadataAttribute)
			: TryParseWithCase(name, out value, allowMatchingMetadataAttribute);
	}

	/// <summary>
	/// Case-insensitive matching uses OrdinalIgnoreCase, so it folds case per character without
	/// culture rules.
	/// </summary>
	private static bool TryParseIgnoreCase([global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] string? name, out PirepState value, bool allowMatchingMetadataAttribute)
	{
        // Display labels are tried before member names. Labels that equal their member name, such
        // as "Boarding", match here first and give the same member, so the order changes nothing
        // but the path taken.
        if (allowMatchingMetadataAttribute)
        {
            switch (name)
            {
                // The null test sits in each guard because a switch on a null string falls through
                // every pattern case; a null name then reaches Int32.TryParse in the default
                // branch, which returns false, so null always ends in false.
                case var s when s is not null && s.Equals("Not Running", StringComparison.OrdinalIgnoreCase):
                    value = PirepState.NotRunning;
                    return true;
                case var s when s is not null && s.Equals("Initialized", StringComparison.OrdinalIgnoreCase):
                    value = PirepState.Initialized;
                    return true;
                case var s when s is not null && s.Equals("Boarding", StringComparison.OrdinalIgnoreCase):
                    value = PirepState.Boarding;
                    return true;
                case var s when s is not null && s.Equals("Pushback", StringComparison.OrdinalIgnoreCase):
                    value = PirepState.Pushback;
                    return true;
                case var s when s is not null && s.Equals("Taxi Out", StringComparison.OrdinalIgnoreCase):
                    value = PirepState.TaxiOut;
                    return true;
                case var s when s is not null && s.Equals("Takeoff", StringComparison.OrdinalIgnoreCase):
                    value = PirepState.Takeoff;
                    return true;
                case var s when s is not null && s.Equals("Enroute", StringComparison.OrdinalIgnoreCase):
                    value = PirepState.Enroute;
                    return true;
                case var s when s is not null && s.Equals("Approach", StringComparison.OrdinalIgnoreCase):
                    value = PirepState.Approach;
                    return true;
                case var s when s is not null && s.Equals("Final", StringComparison.OrdinalIgnoreCase):
                    value = PirepState.Final;
                    return true;
                case var s when s is not null && s.Equals("Landed", StringComparison.OrdinalIgnoreCase):
                    value = PirepState.Landed;
                    return true;
                case var s when s is not null && s.Equals("Taxi In", StringComparison.OrdinalIgnoreCase):
                    value = PirepState.TaxiIn;
                    return true;
                case var s when s is not null && s.Equals("Arrived", StringComparison.OrdinalIgnoreCase):
                    value = PirepState.Arrived;
                    return true;
                case var s when s is not null && s.Equals("Cancelled", StringComparison.OrdinalIgnoreCase):
                    value = PirepState.Cancelled;
                    return true;
                case var s when s is not null && s.Equals("Filed", StringComparison.OrdinalIgnoreCase):
                    value = PirepState.Filed;
                    return true;
                case var s when s is not null && s.Equals("Paused", StringComparison.OrdinalIgnoreCase):
                    value = PirepState.Paused;
                    return true;
                case var s when s is not null && s.Equals("On Block", StringComparison.OrdinalIgnoreCase):
                    value = PirepState.OnBlock;
                    return true;
                case var s when s is not null && s.Equals("Climb Out", StringComparison.OrdinalIgnoreCase):
                    // The label "Climb Out" maps to InitialClimb although the member name differs;
                    // this is the only entry whose label shares no word with its name, so it must
                    // stay in step with ToStringFast.
                    value = PirepState.InitialClimb;
                    return true;
                default:
                    break;
            }
        }
		switch (name)
		{
			case var s when s is not null && s.Equals("NotRunning", StringComparison.OrdinalIgnoreCase):
				value = PirepState.NotRunning;
				return true;
			case var s when s is not null && s.Equals("Initialized", StringComparison.OrdinalIgnoreCase):
				value = PirepState.Initialized;
				return true;
			case var s when s is not null && s.Equals("Boarding", StringComparison.OrdinalIgnoreCase):
				value = PirepState.Boarding;
				return true;
			case var s when s is not null && s.Equals("Pushback", StringComparison.OrdinalIgnoreCase):
				value = PirepState.Pushback;
				return true;
			case var s when s is not null && s.Equals("TaxiOut", StringComparison.OrdinalIgnoreCase):
				value = PirepState.TaxiOut;
				return true;
			case var s when s is not null && s.Equals("Takeoff", StringComparison.OrdinalIgnoreCase):
				value = PirepState.Takeoff;
				return true;
			case var s when s is not null && s.Equals("Enroute", StringComparison.OrdinalIgnoreCase):
				value = PirepState.Enroute;
				return true;
			case var s when s is not null && s.Equals("Approach", StringComparison.OrdinalIgnoreCase):
				value = PirepState.Approach;
				return true;
			case var s when s is not null && s.Equals("Final", StringComparison.OrdinalIgnoreCase):
				value = PirepState.Final;
				return true;
			case var s when s is not null && s.Equals("Landed", StringComparison.OrdinalIgnoreCase):
				value = PirepState.Landed;
				return true;
			case var s when s is not null && s.Equals("TaxiIn", StringComparison.OrdinalIgnoreCase):
				value = PirepState.TaxiIn;
				return true;
			case var s when s is not null && s.Equals("Arrived", StringComparison.OrdinalIgnoreCase):
				value = PirepState.Arrived;
				return true;
			case var s when s is not null && s.Equals("Cancelled", StringComparison.OrdinalIgnoreCase):
				value = PirepState.Cancelled;
				return true;
			case var s when s is not null && s.Equals("Filed", StringComparison.OrdinalIgnoreCase):
				value = PirepState.Filed;
				return true;
			case var s when s is not null && s.Equals("Paused", StringComparison.OrdinalIgnoreCase):
				value = PirepState.Paused;
				return true;
			case var s when s is not null && s.Equals("OnBlock", StringComparison.OrdinalIgnoreCase):
				value = PirepState.OnBlock;
				return true;
			case var s when s is not null && s.Equals("InitialClimb", StringComparison.OrdinalIgnoreCase):
				value = PirepState.InitialClimb;
				return true;

            default:
            {
                // When no name matches, any text that Int32.TryParse accepts is cast to PirepState
                // and reported as success even if no member has that number, so "999" parses;
                // callers who need a real member must check IsDefined on the result.
                if (Int32.TryParse(name, out var __val))
                {
                    value = (PirepState)__val;
                    return true;
				}
				break;
			} 
		}
		// Reached for null, empty or unmatched non-numeric text; value is set to default, the zero
		// value of PirepState, which need not be a defined member.
		value = default;
		return false;
	}

    /// <summary>
    /// Exact-case matching relies on the string switch, which compares ordinally; null matches no
    /// case constant and goes to the default branch.
    /// </summary>
    private static bool TryParseWithCase([global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] string? name, out PirepState value, bool allowMatchingMetadataAttribute)
    {
        // Labels are matched before names; a string that is neither falls through to the
        // member-name switch and then to the numeric fallback, so turning the flag on only widens
        // what is accepted.
        if (allowMatchingMetadataAttribute)
        {
            switch (name)
            {
                case "Not Running":
                    value = PirepState.NotRunning;
                    return true;
                case "Initialized":
                    value = PirepState.Initialized;
                    return true;
                case "Boarding":
                    value = PirepState.Boarding;
                    return true;
                case "Pushback":
                    value = PirepState.Pushback;
                    return true;
                case "Taxi Out":
                    value = PirepState.TaxiOut;
                    return true;
                case "Takeoff":
                    value = PirepState.Takeoff;
                    return true;
                case "Enroute":
                    value = PirepState.Enroute;
                    return true;
                case "Approach":
                    value = PirepState.Approach;
                    return true;
                case "Final":
                    value = PirepState.Final;
                    return true;
                case "Landed":
                    value = PirepState.Landed;
                    return true;
                case "Taxi In":
                    value = PirepState.TaxiIn;
                    return true;
                case "Arrived":
                    value = PirepState.Arrived;
                    return true;
                case "Cancelled":
                    value = PirepState.Cancelled;
                    return true;
                case "Filed":
                    value = PirepState.Filed;
                    return true;
                case "Paused":
                    value = PirepState.Paused;
                    return true;
                case "On Block":
                    value = PirepState.OnBlock;
                    return true;
                case "Climb Out":
                    value = PirepState.InitialClimb;
                    return true;
                default:
                    break;
            }
        }
		switch (name)
		{
			case "NotRunning":
				value = PirepState.NotRunning;
				return true;
			case "Initialized":
				value = PirepState.Initialized;
				return true;
			case "Boarding":
				value = PirepState.Boarding;
				return true;
			case "Pushback":
				value = PirepState.Pushback;
				return true;
			case "TaxiOut":
				value = PirepState.TaxiOut;
				return true;
			case "Takeoff":
				value = PirepState.Takeoff;
				return true;
			case "Enroute":
				value = PirepState.Enroute;
				return true;
			case "Approach":
				value = PirepState.Approach;
				return true;
			case "Final":
				value = PirepState.Final;
				return true;
			case "Landed":
				value = PirepState.Landed;
				return true;
			case "TaxiIn":
				value = PirepState.TaxiIn;
				return true;
			case "Arrived":
				value = PirepState.Arrived;
				return true;
			case "Cancelled":
				value = PirepState.Cancelled;
				return true;
			case "Filed":
				value = PirepState.Filed;
				return true;
			case "Paused":
				value = PirepState.Paused;
				return true;
			case "OnBlock":
				value = PirepState.OnBlock;
				return true;
			case "InitialClimb":
				value = PirepState.InitialClimb;
				return true;

            default:
            {
                // As in the ignore-case path, a numeric string is accepted here and cast without a
                // range check, so a case-sensitive parse can still return a value that is not one
                // of the 17 members.
                if (Int32.TryParse(name, out var __val))
                {
                    value = (PirepState)__val;
                    return true;
				}
				break;
			} 
		}
		// Same failure rule as the ignore-case path: the out value is the zero value of PirepState
		// and the result is false.
		value = default;
		return false;
	}

	/// <summary>
	/// Retrieves an <see cref = "global::Acars.Models.Client.Enums.PirepState" /> instance parsed from the string.
	/// </summary>
	/// <param name = "name">The name to parse.</param>
	/// <returns>
	/// <see cref = "global::Acars.Models.Client.Enums.PirepState" />.
	/// </returns>
	public static PirepState Parse([global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] in ReadOnlySpan<char> name)
	{
		// The span is turned into a string only on failure, so the successful path makes no
		// allocation for the message.
		return TryParse(in name, out var value) ? value : ThrowValueNotFound(name.ToString());
	}

	/// <summary>
	/// Retrieves an <see cref = "global::Acars.Models.Client.Enums.PirepState" /> instance parsed from the string.
	/// </summary>
	/// <param name = "name">The name to parse.</param>
	/// <param name="ignoreCase"><code>true</code> to ignore case; <code>false</code> to regard case.</param>
	/// <returns>
	/// <see cref = "global::Acars.Models.Client.Enums.PirepState" />.
	/// </returns>
	public static PirepState Parse([global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] in ReadOnlySpan<char> name, bool ignoreCase)
	{
		return TryParse(in name, out var value, ignoreCase) ? value : ThrowValueNotFound(name.ToString());
	}

    /// <summary>
	/// Retrieves an <see cref = "global::Acars.Models.Client.Enums.PirepState" /> instance parsed from the string.
	/// </summary>
	/// <param name = "name">The name to parse.</param>
	/// <param name="ignoreCase"><code>true</code> to ignore case; <code>false</code> to regard case.</param>
    /// <param name="allowMatchingMetadataAttribute"><c>true</c> to also match the display names of the members.</param>
	/// <returns>
	/// <see cref = "global::Acars.Models.Client.Enums.PirepState" />.
	/// </returns>
	public static PirepState Parse([global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] in ReadOnlySpan<char> name, bool ignoreCase, bool allowMatchingMetadataAttribute)
	{
		return TryParse(in name, out var value, ignoreCase, allowMatchingMetadataAttribute) ? value : ThrowValueNotFound(name.ToString());
	}

	/// <summary>
	/// Tries to retrieve an <see cref = "global::Acars.Models.Client.Enums.PirepState" /> instance parsed from the string.
	/// </summary>
	/// <param name = "name">The name to parse.</param>
	/// <param name="value">Contains the parsed value.</param>
	/// <returns>
	/// <c>true</c> if the given name is a member of the named constants; otherwise <c>false</c>.
	/// </returns>
	/// <remarks>
	/// Only matches exact case.
	/// </remarks>
	public static bool TryParse([global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] in ReadOnlySpan<char> name, out PirepState value)
	{
		// Same defaults as the string overload: exact case, member names and numbers only, no
		// display labels.
		return TryParse(in name, out value, false);
	}

	/// <summary>
	/// Tries to retrieve an <see cref = "global::Acars.Models.Client.Enums.PirepState" /> instance parsed from the string.
	/// </summary>
	/// <param name = "name">The name to parse.</param>
	/// <param name="value">Contains the parsed value.</param>
	/// <param name="ignoreCase"><code>true</code> to ignore case; <code>false</code> to regard case.</param>
	/// <returns>
	/// <c>true</c> if the given name is a member of the named constants; otherwise <c>false</c>.
	/// </returns>
	public static bool TryParse([global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] in ReadOnlySpan<char> name, out PirepState value, bool ignoreCase)
	{
		// Labels are never tried by this overload, only member names and the numeric fallback.
		return ignoreCase
			? TryParseIgnoreCase(in name, out value, false)
			: TryParseWithCase(in name, out value, false);
	}

    /// <summary>
	/// Tries to retrieve an <see cref = "global::Acars.Models.Client.Enums.PirepState" /> instance parsed from the string.
	/// </summary>
	/// <param name = "name">The name to parse.</param>
	/// <param name="result">Contains the parsed value.</param>
	/// <param name="ignoreCase"><code>true</code> to ignore case; <code>false</code> to regard case.</param>
    /// <param name="allowMatchingMetadataAttribute"><c>true</c> to also match the display names of the members.</param>
	/// <returns>
	/// <c>true</c> if the given name is a member of the named constants; otherwise <c>false</c>.
	/// </returns>
	public static bool TryParse([global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] in ReadOnlySpan<char> name, out PirepState result, bool ignoreCase, bool allowMatchingMetadataAttribute)
	{
		return ignoreCase
			? TryParseIgnoreCase(in name, out result, allowMatchingMetadataAttribute)
			: TryParseWithCase(in name, out result, allowMatchingMetadataAttribute);
	}

	/// <summary>
	/// Span variant of the case-insensitive parse; ordering is labels, then names, then the number,
	/// the same as the string version.
	/// </summary>
	private static bool TryParseIgnoreCase([global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] in ReadOnlySpan<char> name, out PirepState result, bool allowMatchingMetadataAttribute)
	{
        if (allowMatchingMetadataAttribute)
        {
            if (name.Equals("Not Running".AsSpan(), StringComparison.OrdinalIgnoreCase))
            {
                result = PirepState.NotRunning;
                return true;
            }
            if (name.Equals("Initialized".AsSpan(), StringComparison.OrdinalIgnoreCase))
            {
                result = PirepState.Initialized;
                return true;
            }
            if (name.Equals("Boarding".AsSpan(), StringComparison.OrdinalIgnoreCase))
            {
                result = PirepState.Boarding;
                return true;
            }
            if (name.Equals("Pushback".AsSpan(), StringComparison.OrdinalIgnoreCase))
            {
                result = PirepState.Pushback;
                return true;
            }
            if (name.Equals("Taxi Out".AsSpan(), StringComparison.OrdinalIgnoreCase))
            {
                result = PirepState.TaxiOut;
                return true;
            }
            if (name.Equals("Takeoff".AsSpan(), StringComparison.OrdinalIgnoreCase))
            {
                result = PirepState.Takeoff;
                return true;
            }
            if (name.Equals("Enroute".AsSpan(), StringComparison.OrdinalIgnoreCase))
            {
                result = PirepState.Enroute;
                return true;
            }
            if (name.Equals("Approach".AsSpan(), StringComparison.OrdinalIgnoreCase))
            {
                result = PirepState.Approach;
                return true;
            }
            if (name.Equals("Final".AsSpan(), StringComparison.OrdinalIgnoreCase))
            {
                result = PirepState.Final;
                return true;
            }
            if (name.Equals("Landed".AsSpan(), StringComparison.OrdinalIgnoreCase))
            {
                result = PirepState.Landed;
                return true;
            }
            if (name.Equals("Taxi In".AsSpan(), StringComparison.OrdinalIgnoreCase))
            {
                result = PirepState.TaxiIn;
                return true;
            }
            if (name.Equals("Arrived".AsSpan(), StringComparison.OrdinalIgnoreCase))
            {
                result = PirepState.Arrived;
                return true;
            }
            if (name.Equals("Cancelled".AsSpan(), StringComparison.OrdinalIgnoreCase))
            {
                result = PirepState.Cancelled;
                return true;
            }
            if (name.Equals("Filed".AsSpan(), StringComparison.OrdinalIgnoreCase))
            {
                result = PirepState.Filed;
                return true;
            }
            if (name.Equals("Paused".AsSpan(), StringComparison.OrdinalIgnoreCase))
            {
                result = PirepState.Paused;
                return true;
            }
            if (name.Equals("On Block".AsSpan(), StringComparison.OrdinalIgnoreCase))
            {
                result = PirepState.OnBlock;
                return true;
            }
            if (name.Equals("Climb Out".AsSpan(), StringComparison.OrdinalIgnoreCase))
            {
                result = PirepState.InitialClimb;
                return true;
            }
        }
		if (name.Equals("NotRunning".AsSpan(), StringComparison.OrdinalIgnoreCase))
		{
			result = PirepState.NotRunning;
			return true;
		}
		if (name.Equals("Initialized".AsSpan(), StringComparison.OrdinalIgnoreCase))
		{
			result = PirepState.Initialized;
			return true;
		}
		if (name.Equals("Boarding".AsSpan(), StringComparison.OrdinalIgnoreCase))
		{
			result = PirepState.Boarding;
			return true;
		}
		if (name.Equals("Pushback".AsSpan(), StringComparison.OrdinalIgnoreCase))
		{
			result = PirepState.Pushback;
			return true;
		}
		if (name.Equals("TaxiOut".AsSpan(), StringComparison.OrdinalIgnoreCase))
		{
			result = PirepState.TaxiOut;
			return true;
		}
		if (name.Equals("Takeoff".AsSpan(), StringComparison.OrdinalIgnoreCase))
		{
			result = PirepState.Takeoff;
			return true;
		}
		if (name.Equals("Enroute".AsSpan(), StringComparison.OrdinalIgnoreCase))
		{
			result = PirepState.Enroute;
			return true;
		}
		if (name.Equals("Approach".AsSpan(), StringComparison.OrdinalIgnoreCase))
		{
			result = PirepState.Approach;
			return true;
		}
		if (name.Equals("Final".AsSpan(), StringComparison.OrdinalIgnoreCase))
		{
			result = PirepState.Final;
			return true;
		}
		if (name.Equals("Landed".AsSpan(), StringComparison.OrdinalIgnoreCase))
		{
			result = PirepState.Landed;
			return true;
		}
		if (name.Equals("TaxiIn".AsSpan(), StringComparison.OrdinalIgnoreCase))
		{
			result = PirepState.TaxiIn;
			return true;
		}
		if (name.Equals("Arrived".AsSpan(), StringComparison.OrdinalIgnoreCase))
		{
			result = PirepState.Arrived;
			return true;
		}
		if (name.Equals("Cancelled".AsSpan(), StringComparison.OrdinalIgnoreCase))
		{
			result = PirepState.Cancelled;
			return true;
		}
		if (name.Equals("Filed".AsSpan(), StringComparison.OrdinalIgnoreCase))
		{
			result = PirepState.Filed;
			return true;
		}
		if (name.Equals("Paused".AsSpan(), StringComparison.OrdinalIgnoreCase))
		{
			result = PirepState.Paused;
			return true;
		}
		if (name.Equals("OnBlock".AsSpan(), StringComparison.OrdinalIgnoreCase))
		{
			result = PirepState.OnBlock;
			return true;
		}
		if (name.Equals("InitialClimb".AsSpan(), StringComparison.OrdinalIgnoreCase))
		{
			result = PirepState.InitialClimb;
			return true;
		}


		// Span overload of the numeric fallback: a number outside the defined members still yields
		// true with that raw value cast to PirepState.
		if (Int32.TryParse(name, out var val))
		{
			result = (PirepState)val;
			return true;
		}

		// On failure the result is the default zero value, so callers must read the returned bool
		// rather than the out value.
		result = default;
		return false;
	}

	/// <summary>
	/// Span variant of the exact-case parse, kept in the same order as the string version so both
	/// accept the same inputs.
	/// </summary>
	private static bool TryParseWithCase([global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] in ReadOnlySpan<char> name, out PirepState result, bool allowMatchingMetadataAttribute)
	{
        if (allowMatchingMetadataAttribute)
        {
            if (name.Equals("Not Running".AsSpan(), StringComparison.Ordinal))
            {
                result = PirepState.NotRunning;
                return true;
            }
            if (name.Equals("Initialized".AsSpan(), StringComparison.Ordinal))
            {
                result = PirepState.Initialized;
                return true;
            }
            if (name.Equals("Boarding".AsSpan(), StringComparison.Ordinal))
            {
                result = PirepState.Boarding;
                return true;
            }
            if (name.Equals("Pushback".AsSpan(), StringComparison.Ordinal))
            {
                result = PirepState.Pushback;
                return true;
            }
            if (name.Equals("Taxi Out".AsSpan(), StringComparison.Ordinal))
            {
                result = PirepState.TaxiOut;
                return true;
            }
            if (name.Equals("Takeoff".AsSpan(), StringComparison.Ordinal))
            {
                result = PirepState.Takeoff;
                return true;
            }
            if (name.Equals("Enroute".AsSpan(), StringComparison.Ordinal))
            {
                result = PirepState.Enroute;
                return true;
            }
            if (name.Equals("Approach".AsSpan(), StringComparison.Ordinal))
            {
                result = PirepState.Approach;
                return true;
            }
            if (name.Equals("Final".AsSpan(), StringComparison.Ordinal))
            {
                result = PirepState.Final;
                return true;
            }
            if (name.Equals("Landed".AsSpan(), StringComparison.Ordinal))
            {
                result = PirepState.Landed;
                return true;
            }
            if (name.Equals("Taxi In".AsSpan(), StringComparison.Ordinal))
            {
                result = PirepState.TaxiIn;
                return true;
            }
            if (name.Equals("Arrived".AsSpan(), StringComparison.Ordinal))
            {
                result = PirepState.Arrived;
                return true;
            }
            if (name.Equals("Cancelled".AsSpan(), StringComparison.Ordinal))
            {
                result = PirepState.Cancelled;
                return true;
            }
            if (name.Equals("Filed".AsSpan(), StringComparison.Ordinal))
            {
                result = PirepState.Filed;
                return true;
            }
            if (name.Equals("Paused".AsSpan(), StringComparison.Ordinal))
            {
                result = PirepState.Paused;
                return true;
            }
            if (name.Equals("On Block".AsSpan(), StringComparison.Ordinal))
            {
                result = PirepState.OnBlock;
                return true;
            }
            if (name.Equals("Climb Out".AsSpan(), StringComparison.Ordinal))
            {
                result = PirepState.InitialClimb;
                return true;
            }
        }
		if (name.Equals("NotRunning".AsSpan(), StringComparison.Ordinal))
		{
			result = PirepState.NotRunning;
			return true;
		}
		if (name.Equals("Initialized".AsSpan(), StringComparison.Ordinal))
		{
			result = PirepState.Initialized;
			return true;
		}
		if (name.Equals("Boarding".AsSpan(), StringComparison.Ordinal))
		{
			result = PirepState.Boarding;
			return true;
		}
		if (name.Equals("Pushback".AsSpan(), StringComparison.Ordinal))
		{
			result = PirepState.Pushback;
			return true;
		}
		if (name.Equals("TaxiOut".AsSpan(), StringComparison.Ordinal))
		{
			result = PirepState.TaxiOut;
			return true;
		}
		if (name.Equals("Takeoff".AsSpan(), StringComparison.Ordinal))
		{
			result = PirepState.Takeoff;
			return true;
		}
		if (name.Equals("Enroute".AsSpan(), StringComparison.Ordinal))
		{
			result = PirepState.Enroute;
			return true;
		}
		if (name.Equals("Approach".AsSpan(), StringComparison.Ordinal))
		{
			result = PirepState.Approach;
			return true;
		}
		if (name.Equals("Final".AsSpan(), StringComparison.Ordinal))
		{
			result = PirepState.Final;
			return true;
		}
		if (name.Equals("Landed".AsSpan(), StringComparison.Ordinal))
		{
			result = PirepState.Landed;
			return true;
		}
		if (name.Equals("TaxiIn".AsSpan(), StringComparison.Ordinal))
		{
			result = PirepState.TaxiIn;
			return true;
		}
		if (name.Equals("Arrived".AsSpan(), StringComparison.Ordinal))
		{
			result = PirepState.Arrived;
			return true;
		}
		if (name.Equals("Cancelled".AsSpan(), StringComparison.Ordinal))
		{
			result = PirepState.Cancelled;
			return true;
		}
		if (name.Equals("Filed".AsSpan(), StringComparison.Ordinal))
		{
			result = PirepState.Filed;
			return true;
		}
		if (name.Equals("Paused".AsSpan(), StringComparison.Ordinal))
		{
			result = PirepState.Paused;
			return true;
		}
		if (name.Equals("OnBlock".AsSpan(), StringComparison.Ordinal))
		{
			result = PirepState.OnBlock;
			return true;
		}
		if (name.Equals("InitialClimb".AsSpan(), StringComparison.Ordinal))
		{
			result = PirepState.InitialClimb;
			return true;
		}


		// Numeric fallback for the case-sensitive span path; any Int32 text succeeds, and the
		// result may be undefined, so IsDefined(PirepState) is the only check that tells a member
		// from a bare number.
		if (Int32.TryParse(name, out var val))
		{
			result = (PirepState)val;
			return true;
		}

		// Failure leaves result at the zero value; an empty span ends here because no name matches
		// and Int32.TryParse rejects it.
		result = default;
		return false;
	}


	/// <summary>
	/// Gets a new array of all of the values defined in <see cref = "global::Acars.Models.Client.Enums.PirepState" />.
	/// </summary>
	/// <returns>
	/// A new array.
	/// </returns>
	public static PirepState[] GetValues()
	{
		// A fresh array on every call, so callers may change it without affecting later calls; the
		// order follows the switches above and has 17 entries, matching Length.
		return new PirepState[]
		{
  PirepState.NotRunning, PirepState.Initialized, PirepState.Boarding, PirepState.Pushback, PirepState.TaxiOut, PirepState.Takeoff, PirepState.Enroute, PirepState.Approach, PirepState.Final, PirepState.Landed, PirepState.TaxiIn, PirepState.Arrived, PirepState.Cancelled, PirepState.Filed, PirepState.Paused, PirepState.OnBlock, PirepState.InitialClimb, PirepState.EmergencyDescend, PirepState.EmergencyDiversion,
 };
	}
	/// <summary>
	/// Gets a new array of all of the names defined in <see cref = "global::Acars.Models.Client.Enums.PirepState" />.
	/// </summary>
	/// <returns>
	/// A new array.
	/// </returns>
	public static string[] GetNames()
	{
		// Member names, not display labels: "InitialClimb" appears here though ToStringFast
		// returns "Climb Out". The order matches GetValues index for index.
		return new string[]{
    "NotRunning", "Initialized", "Boarding", "Pushback", "TaxiOut", "Takeoff", "Enroute", "Approach", "Final", "Landed", "TaxiIn", "Arrived", "Cancelled", "Filed", "Paused", "OnBlock", "InitialClimb", "EmergencyDescend", "EmergencyDiversion",
 };
	}
}
