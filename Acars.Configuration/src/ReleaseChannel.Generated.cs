#nullable enable
using System;

namespace Acars.Configuration
{
	/// <summary>
	/// Provides extension methods for <see cref="Acars.Configuration.ReleaseChannel"/>
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("NetEscapades.EnumGenerators", "1.0.0-beta09")]
	public static class ReleaseChannelExtensions
	{
		/// <summary>The number of constants in <see cref="Acars.Configuration.ReleaseChannel"/></summary>
		public const int Length = 4;
		/// <summary>
		/// Returns the display name declared for the value, or <see cref="Enum.ToString()"/> for an undefined value.
		/// </summary>
		public static string ToStringFast(this Acars.Configuration.ReleaseChannel value)
			=> value switch
			{
				Acars.Configuration.ReleaseChannel.Stable => "win-x64-stable",
				Acars.Configuration.ReleaseChannel.Beta => "win-x64-beta",
				Acars.Configuration.ReleaseChannel.Alpha => "win-x64-alpha",
				Acars.Configuration.ReleaseChannel.Test => "win-x64-test",
				_ => value.ToString(),
			};

		/// <summary>
		/// Returns a value indicating whether the value has a defined name.
		/// </summary>
		public static bool IsDefined(Acars.Configuration.ReleaseChannel value)
			=> value switch
			{
				Acars.Configuration.ReleaseChannel.Stable => true,
				Acars.Configuration.ReleaseChannel.Beta => true,
				Acars.Configuration.ReleaseChannel.Alpha => true,
				Acars.Configuration.ReleaseChannel.Test => true,
				_ => false,
			};

		/// <summary>
		/// Returns a value indicating whether the string is the name of a constant
		/// of <see cref="Acars.Configuration.ReleaseChannel"/>.
		/// </summary>
		/// <param name="name">The constant name.</param>
		public static bool IsDefined(string name) => IsDefined(name, allowMatchingMetadataAttribute: false);
		/// <summary>
		/// Returns a value indicating whether the string is the name of a constant
		/// of <see cref="Acars.Configuration.ReleaseChannel"/>. A parameter specifies whether the comparisons should respect
		/// if enums have been decorated with [Display(Name = "ConstantNameHere")] or [Description("ConstantNameHere")].
		/// </summary>
		/// <param name="name">The constant name.</param>
		/// <param name="allowMatchingMetadataAttribute">
		/// A boolean value specifying whether to match the names with any [Display(Name = "ConstantNameHere")] or [Description("ConstantNameHere")] 
		/// attributes attached to the enum constants.
		/// </param>
		public static bool IsDefined(string name, bool allowMatchingMetadataAttribute)
		{
			// This stays false when the flag is off, so only the constant-name switch below
			// decides the result.
			var matchedName = false;
#pragma warning disable CS0162
			// Display names count only when the flag is set. Without it, "win-x64-beta" is not
			// defined and only the constant names match.
			if (allowMatchingMetadataAttribute)
			{
				matchedName = name switch
				{
					"win-x64-stable" => true,
					"win-x64-beta" => true,
					"win-x64-alpha" => true,
					"win-x64-test" => true,
					_ => false,
				};
			}
#pragma warning restore CS0162
			if (matchedName)
			{
				return true;
			}

			// Constant names always match, whether or not the flag is set. The comparison is
			// case-sensitive, so "beta" is not defined.
			return name switch
			{
				"Stable" => true,
				"Beta" => true,
				"Alpha" => true,
				"Test" => true,
				_ => false,
			};
		}

		/// <summary>
		/// Returns a value indicating whether the span is the name of a constant
		/// of <see cref="Acars.Configuration.ReleaseChannel"/>.
		/// </summary>
		/// <param name="name">The constant name.</param>
		public static bool IsDefined(in System.ReadOnlySpan<char> name) => IsDefined(name, allowMatchingMetadataAttribute: false);
		/// <summary>
		/// Returns a value indicating whether the span is the name of a constant
		/// of <see cref="Acars.Configuration.ReleaseChannel"/>. A parameter specifies whether the comparisons should respect
		/// if enums have been decorated with [Display(Name = "ConstantNameHere")] or [Description("ConstantNameHere")].
		/// </summary>
		/// <param name="name">The constant name.</param>
		/// <param name="allowMatchingMetadataAttribute">
		/// A boolean value specifying whether to match the names with any [Display(Name = "ConstantNameHere")] or [Description("ConstantNameHere")] 
		/// attributes attached to the enum constants.
		/// </param>
		public static bool IsDefined(in System.ReadOnlySpan<char> name, bool allowMatchingMetadataAttribute)
		{
			var matchedName = false;
#pragma warning disable CS0162
			if (allowMatchingMetadataAttribute)
			{
				// A span cannot be a constant pattern here, so each name is compared by an ordinal
				// Equals guard. The result is the same exact, case-sensitive match as the string
				// overload.
				matchedName = name switch
				{
					var _ when name.Equals("win-x64-stable", System.StringComparison.Ordinal) => true,
					var _ when name.Equals("win-x64-beta", System.StringComparison.Ordinal) => true,
					var _ when name.Equals("win-x64-alpha", System.StringComparison.Ordinal) => true,
					var _ when name.Equals("win-x64-test", System.StringComparison.Ordinal) => true,
					_ => false,
				};
			}
#pragma warning restore CS0162
			if (matchedName)
			{
				return true;
			}

			// Unlike TryParse, IsDefined has no numeric fallback: "1" is not a defined name even
			// though TryParse("1") returns true.
			return name switch
			{
				var _ when name.Equals("Stable", System.StringComparison.Ordinal) => true,
				var _ when name.Equals("Beta", System.StringComparison.Ordinal) => true,
				var _ when name.Equals("Alpha", System.StringComparison.Ordinal) => true,
				var _ when name.Equals("Test", System.StringComparison.Ordinal) => true,
				_ => false,
			};
		}

		/// <summary>
		/// Convert the string representation of the name of a constant
		/// to an equivalent enumerated <see cref="Acars.Configuration.ReleaseChannel"/> object.
		/// Throws an <see cref="ArgumentException"/> if the name is not found.
		/// </summary>
		/// <param name="name">The constant name.</param>
		/// <returns>The enum associated with the name.</returns>
		public static Acars.Configuration.ReleaseChannel Parse([global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] string name)
		{
			// A failed parse throws ArgumentException, not FormatException, and the message
			// includes the rejected text. A null name has no numeric match, so it reaches the
			// throw.
			if (!TryParse(name, out Acars.Configuration.ReleaseChannel parsed))
			{
				return ThrowValueNotFound(name);
			}

			return parsed;
		}
		/// <summary>
		/// Convert the string representation of the name of a constant
		/// to an equivalent enumerated <see cref="Acars.Configuration.ReleaseChannel"/> object. A parameter specifies whether the operation is
		/// case-insensitive.
		/// Throws an <see cref="ArgumentException"/> if the name is not found.
		/// </summary>
		/// <param name="name">The constant name.</param>
		/// <param name="ignoreCase">Whether the operation is case-sensitive or not.</param>
		/// <returns>The enum associated with the name.</returns>
		public static Acars.Configuration.ReleaseChannel Parse([global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] string name, bool ignoreCase)
		{
			// With ignoreCase false this behaves like the single-argument Parse, and display names
			// are not matched.
			if (!TryParse(name, out Acars.Configuration.ReleaseChannel parsed, ignoreCase))
			{
				return ThrowValueNotFound(name);
			}

			return parsed;
		}

		/// <summary>
		/// Convert the string representation of the name of a constant
		/// to an equivalent enumerated <see cref="Acars.Configuration.ReleaseChannel"/> object. A parameter specifies whether the operation is
		/// case-insensitive. A parameter specifies whether the comparisons should respect
		/// if enums have been decorated with [Display(Name = "ConstantNameHere")] or [Description("ConstantNameHere")].
		/// Throws an <see cref="ArgumentException"/> if the name is not found.
		/// </summary>
		/// <param name="name">The constant name.</param>
		/// <param name="ignoreCase">Whether the operation is case-sensitive or not.</param>
		/// <param name="allowMatchingMetadataAttribute">
		/// A boolean value specifying whether to match the names with any [Display(Name = "ConstantNameHere")] or [Description("ConstantNameHere")] 
		/// attributes attached to the enum constants.
		/// </param>
		/// <returns>The enum associated with the name.</returns>
		public static Acars.Configuration.ReleaseChannel Parse([global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] string name, bool ignoreCase, bool allowMatchingMetadataAttribute)
		{
			// This is the only string Parse overload that can accept a display name such as
			// "win-x64-alpha", and only when allowMatchingMetadataAttribute is true.
			if (!TryParse(name, out Acars.Configuration.ReleaseChannel parsed, ignoreCase, allowMatchingMetadataAttribute))
			{
				return ThrowValueNotFound(name);
			}

			return parsed;
		}

		/// <summary>
		/// DoesNotReturn tells flow analysis the call always throws. The ReleaseChannel return type
		/// lets callers write it as a return expression.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.DoesNotReturn]
		private static Acars.Configuration.ReleaseChannel ThrowValueNotFound(string name)
			=> throw new System.ArgumentException("Requested value '" + name + "' was not found.");

		/// <summary>
		/// Determines whether a string representation of the name of a constant
		/// to an equivalent enumerated <see cref="Acars.Configuration.ReleaseChannel"/> object.
		/// </summary>
		/// <param name="name">The constant name.</param>
		/// <param name="value">The value, if found.</param>
		/// <returns>True, if successful.</returns>
		public static bool TryParse([global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] string name, out Acars.Configuration.ReleaseChannel value)
			=> TryParse(name, out value, false, false);

		/// <summary>
		/// Determines whether a string representation of the name of a constant
		/// to an equivalent enumerated <see cref="Acars.Configuration.ReleaseChannel"/> object. A parameter specifies whether the operation is
		/// case-insensitive.
		/// </summary>
		/// <param name="name">The constant name.</param>
		/// <param name="value">The value, if found.</param>
		/// <param name="ignoreCase">Whether the operation is case-sensitive or not.</param>
		/// <returns>True, if successful.</returns>
		public static bool TryParse([global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] string name, out Acars.Configuration.ReleaseChannel value, bool ignoreCase)
			=> TryParse(name, out value, ignoreCase, false);

		/// <summary>
		/// Determines whether a string representation of the name of a constant
		/// to an equivalent enumerated <see cref="Acars.Configuration.ReleaseChannel"/> object. A parameter specifies whether the operation is
		/// case-insensitive. A parameter specifies whether the comparisons
		/// should respect if enums have been decorated with
		/// [Display(Name = "ConstantNameHere")] or [Description("ConstantNameHere")].
		/// </summary>
		/// <param name="name">The constant name.</param>
		/// <param name="ignoreCase">Whether the operation is case-sensitive or not.</param>
		/// <param name="allowMatchingMetadataAttribute">
		/// A boolean value specifying whether to match the names with any [Display(Name = "ConstantNameHere")] or [Description("ConstantNameHere")] 
		/// attributes attached to the enum constants.
		/// </param>
		/// <param name="value">The value, if found.</param>
		/// <returns>True, if successful.</returns>
		public static bool TryParse([global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] string name, out Acars.Configuration.ReleaseChannel value, bool ignoreCase, bool allowMatchingMetadataAttribute)
		{
#pragma warning disable CS0162
			// Each case mode has its own routine, so the comparison type stays fixed inside each
			// one and is not chosen per name.
			if (ignoreCase)
			{
				return TryParseIgnoreCase(name, out value, allowMatchingMetadataAttribute);
			}
			else
			{
				return TryParseWithCase(name, out value, allowMatchingMetadataAttribute);
			}
#pragma warning restore CS0162
		}

		private static bool TryParseIgnoreCase([global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] string name, out Acars.Configuration.ReleaseChannel value, bool allowMatchingMetadataAttribute)
		{
			string? nameToCheck;
#pragma warning disable CS0162
			// Display names are tried before constant names. No display name equals a constant
			// name, even ignoring case, so the order changes only which comparisons run, not the
			// result. Keep the two sets disjoint, or one input could map to two channels.
			if (allowMatchingMetadataAttribute)
			{
				nameToCheck = name;
				// This null check covers only the display-name comparisons. The switch below
				// guards against null with the `{ }` pattern, so a null name reaches int.TryParse
				// and returns false instead of throwing.
				if (nameToCheck != null)
				{
					if (nameToCheck.Equals("win-x64-stable", System.StringComparison.OrdinalIgnoreCase)) { value = Acars.Configuration.ReleaseChannel.Stable; return true; }
					if (nameToCheck.Equals("win-x64-beta", System.StringComparison.OrdinalIgnoreCase)) { value = Acars.Configuration.ReleaseChannel.Beta; return true; }
					if (nameToCheck.Equals("win-x64-alpha", System.StringComparison.OrdinalIgnoreCase)) { value = Acars.Configuration.ReleaseChannel.Alpha; return true; }
					if (nameToCheck.Equals("win-x64-test", System.StringComparison.OrdinalIgnoreCase)) { value = Acars.Configuration.ReleaseChannel.Test; return true; }
				}
			}
#pragma warning restore CS0162

			// Constant names compare with OrdinalIgnoreCase, so "STABLE" and "stable" both give
			// Stable. Matching is per character with no culture rules, so casing behaves the same
			// on every machine.
			switch (name)
			{
				// The `{ }` pattern makes each case skip null before Equals is called on name.
				case { } when name.Equals("Stable", System.StringComparison.OrdinalIgnoreCase): value = Acars.Configuration.ReleaseChannel.Stable; return true;
				case { } when name.Equals("Beta", System.StringComparison.OrdinalIgnoreCase): value = Acars.Configuration.ReleaseChannel.Beta; return true;
				case { } when name.Equals("Alpha", System.StringComparison.OrdinalIgnoreCase): value = Acars.Configuration.ReleaseChannel.Alpha; return true;
				case { } when name.Equals("Test", System.StringComparison.OrdinalIgnoreCase): value = Acars.Configuration.ReleaseChannel.Test; return true;
				default:
					// Any text that is not one of the four names but is a whole number is accepted
					// here, using int.TryParse with the integer style and the current culture. The
					// result is cast straight to the enum, so "7" or " -1 " succeeds and gives a
					// value for which IsDefined(value) returns false. Callers that need one of the
					// four channels should check IsDefined on the result.
					if (int.TryParse(name, out var numeric))
					{
						value = (Acars.Configuration.ReleaseChannel)numeric;
						return true;
					}
					break;
			}

			// The out parameter must be assigned on every path, so a failed parse still writes
			// Stable. Callers must read the return value, not the out value, to tell a real Stable
			// from a failure.
			value = Acars.Configuration.ReleaseChannel.Stable;
			return false;
		}

		private static bool TryParseWithCase([global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] string name, out Acars.Configuration.ReleaseChannel value, bool allowMatchingMetadataAttribute)
		{
#pragma warning disable CS0162
			// With case kept, "win-x64-stable" matches but "WIN-X64-STABLE" does not, and it then
			// fails the constant names too unless it is numeric.
			if (allowMatchingMetadataAttribute)
			{
				// A null name matches no case, so control falls through to the constant-name
				// switch.
				switch (name)
				{
					case "win-x64-stable": value = Acars.Configuration.ReleaseChannel.Stable; return true;
					case "win-x64-beta": value = Acars.Configuration.ReleaseChannel.Beta; return true;
					case "win-x64-alpha": value = Acars.Configuration.ReleaseChannel.Alpha; return true;
					case "win-x64-test": value = Acars.Configuration.ReleaseChannel.Test; return true;
				}
			}
#pragma warning restore CS0162

			// This switch compares strings exactly, so "stable" fails here while the ignore-case
			// path accepts it.
			switch (name)
			{
				case "Stable": value = Acars.Configuration.ReleaseChannel.Stable; return true;
				case "Beta": value = Acars.Configuration.ReleaseChannel.Beta; return true;
				case "Alpha": value = Acars.Configuration.ReleaseChannel.Alpha; return true;
				case "Test": value = Acars.Configuration.ReleaseChannel.Test; return true;
				default:
					// As in the ignore-case path, a numeric string is cast without a range check,
					// so "99" returns true with an undefined channel. A null name reaches this
					// default branch too: int.TryParse fails on null, so null yields false.
					if (int.TryParse(name, out var numeric))
					{
						value = (Acars.Configuration.ReleaseChannel)numeric;
						return true;
					}
					break;
			}

			// On failure the out value is Stable, which is the same value a successful "Stable"
			// produces, so only the bool tells the two apart.
			value = Acars.Configuration.ReleaseChannel.Stable;
			return false;
		}

		/// <summary>
		/// Convert the span representation of the name of a constant
		/// to an equivalent enumerated <see cref="Acars.Configuration.ReleaseChannel"/> object.
		/// Throws an <see cref="ArgumentException"/> if the name is not found.
		/// </summary>
		/// <param name="name">The constant name.</param>
		/// <returns>The enum associated with the name.</returns>
		public static Acars.Configuration.ReleaseChannel Parse([global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] in System.ReadOnlySpan<char> name)
		{
			if (!TryParse(name, out Acars.Configuration.ReleaseChannel parsed))
			{
				// The span is copied to a string only on the failure path, so successful parses
				// allocate nothing for the message.
				return ThrowValueNotFound(name.ToString());
			}

			return parsed;
		}

		/// <summary>
		/// Convert the span representation of the name of a constant
		/// to an equivalent enumerated <see cref="Acars.Configuration.ReleaseChannel"/> object. A parameter specifies whether the operation is
		/// case-insensitive.
		/// Throws an <see cref="ArgumentException"/> if the name is not found.
		/// </summary>
		/// <param name="name">The constant name.</param>
		/// <param name="ignoreCase">Whether the operation is case-sensitive or not.</param>
		/// <returns>The enum associated with the name.</returns>
		public static Acars.Configuration.ReleaseChannel Parse([global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] in System.ReadOnlySpan<char> name, bool ignoreCase)
		{
			if (!TryParse(name, out Acars.Configuration.ReleaseChannel parsed, ignoreCase))
			{
				return ThrowValueNotFound(name.ToString());
			}

			return parsed;
		}

		/// <summary>
		/// Convert the span representation of the name of a constant
		/// to an equivalent enumerated <see cref="Acars.Configuration.ReleaseChannel"/> object. A parameter specifies whether the operation is
		/// case-insensitive. A parameter specifies whether the comparisons should respect
		/// if enums have been decorated with [Display(Name = "ConstantNameHere")] or [Description("ConstantNameHere")].
		/// Throws an <see cref="ArgumentException"/> if the name is not found.
		/// </summary>
		/// <param name="name">The constant name.</param>
		/// <param name="ignoreCase">Whether the operation is case-sensitive or not.</param>
		/// <param name="allowMatchingMetadataAttribute">
		/// A boolean value specifying whether to match the names with any [Display(Name = "ConstantNameHere")] or [Description("ConstantNameHere")] 
		/// attributes attached to the enum constants.
		/// </param>
		/// <returns>The enum associated with the name.</returns>
		public static Acars.Configuration.ReleaseChannel Parse([global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] in System.ReadOnlySpan<char> name, bool ignoreCase, bool allowMatchingMetadataAttribute)
		{
			if (!TryParse(name, out Acars.Configuration.ReleaseChannel parsed, ignoreCase, allowMatchingMetadataAttribute))
			{
				return ThrowValueNotFound(name.ToString());
			}

			return parsed;
		}

		/// <summary>
		/// Determines whether a span representation of the name of a constant
		/// to an equivalent enumerated <see cref="Acars.Configuration.ReleaseChannel"/> object.
		/// </summary>
		/// <param name="name">The constant name.</param>
		/// <param name="value">The value, if found.</param>
		/// <returns>True, if successful.</returns>
		public static bool TryParse([global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] in System.ReadOnlySpan<char> name, out Acars.Configuration.ReleaseChannel value)
			=> TryParse(name, out value, false, false);

		/// <summary>
		/// Determines whether a span representation of the name of a constant
		/// to an equivalent enumerated <see cref="Acars.Configuration.ReleaseChannel"/> object. A parameter specifies whether the operation is
		/// case-insensitive.
		/// </summary>
		/// <param name="name">The constant name.</param>
		/// <param name="value">The value, if found.</param>
		/// <param name="ignoreCase">Whether the operation is case-sensitive or not.</param>
		/// <returns>True, if successful.</returns>
		public static bool TryParse([global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] in System.ReadOnlySpan<char> name, out Acars.Configuration.ReleaseChannel value, bool ignoreCase)
			=> TryParse(name, out value, ignoreCase, false);

		/// <summary>
		/// Determines whether a span representation of the name of a constant
		/// to an equivalent enumerated <see cref="Acars.Configuration.ReleaseChannel"/> object. A parameter specifies whether the operation is
		/// case-insensitive. A parameter specifies whether the comparisons
		/// should respect if enums have been decorated with
		/// [Display(Name = "ConstantNameHere")] or [Description("ConstantNameHere")].
		/// </summary>
		/// <param name="name">The constant name.</param>
		/// <param name="ignoreCase">Whether the operation is case-sensitive or not.</param>
		/// <param name="allowMatchingMetadataAttribute">
		/// A boolean value specifying whether to match the names with any [Display(Name = "ConstantNameHere")] or [Description("ConstantNameHere")] 
		/// attributes attached to the enum constants.
		/// </param>
		/// <param name="result">The result, if found.</param>
		/// <returns>True, if successful.</returns>
		public static bool TryParse([global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] in System.ReadOnlySpan<char> name, out Acars.Configuration.ReleaseChannel result, bool ignoreCase, bool allowMatchingMetadataAttribute)
		{
#pragma warning disable CS0162
			// Same split as the string overload. Both span routines compare without converting the
			// span to a string.
			if (ignoreCase)
			{
				return TryParseIgnoreCase(name, out result, allowMatchingMetadataAttribute);
			}
			else
			{
				return TryParseWithCase(name, out result, allowMatchingMetadataAttribute);
			}
#pragma warning restore CS0162
		}

		private static bool TryParseIgnoreCase([global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] in System.ReadOnlySpan<char> name, out Acars.Configuration.ReleaseChannel result, bool allowMatchingMetadataAttribute)
		{
#pragma warning disable CS0162
			if (allowMatchingMetadataAttribute)
			{
				// AsSpan lets the literal compare against the span with OrdinalIgnoreCase, so
				// "Win-X64-Stable" maps to Stable.
				if (name.Equals("win-x64-stable".AsSpan(), System.StringComparison.OrdinalIgnoreCase)) { result = Acars.Configuration.ReleaseChannel.Stable; return true; }
				if (name.Equals("win-x64-beta".AsSpan(), System.StringComparison.OrdinalIgnoreCase)) { result = Acars.Configuration.ReleaseChannel.Beta; return true; }
				if (name.Equals("win-x64-alpha".AsSpan(), System.StringComparison.OrdinalIgnoreCase)) { result = Acars.Configuration.ReleaseChannel.Alpha; return true; }
				if (name.Equals("win-x64-test".AsSpan(), System.StringComparison.OrdinalIgnoreCase)) { result = Acars.Configuration.ReleaseChannel.Test; return true; }
			}
#pragma warning restore CS0162

			switch (name)
			{
				// The discard pattern matches any span, so each guard alone decides whether that
				// case applies.
				case var _ when name.Equals("Stable", System.StringComparison.OrdinalIgnoreCase): result = Acars.Configuration.ReleaseChannel.Stable; return true;
				case var _ when name.Equals("Beta", System.StringComparison.OrdinalIgnoreCase): result = Acars.Configuration.ReleaseChannel.Beta; return true;
				case var _ when name.Equals("Alpha", System.StringComparison.OrdinalIgnoreCase): result = Acars.Configuration.ReleaseChannel.Alpha; return true;
				case var _ when name.Equals("Test", System.StringComparison.OrdinalIgnoreCase): result = Acars.Configuration.ReleaseChannel.Test; return true;
				default:
					// Because this parse does no range check, a caller cannot treat a true result
					// as proof of a defined channel.
					if (int.TryParse(name, out var numeric))
					{
						result = (Acars.Configuration.ReleaseChannel)numeric;
						return true;
					}
					break;
			}

			// On failure the result is Stable, as in the string overloads. Treat it as meaningless
			// when the method returns false.
			result = Acars.Configuration.ReleaseChannel.Stable;
			return false;
		}

		private static bool TryParseWithCase([global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] in System.ReadOnlySpan<char> name, out Acars.Configuration.ReleaseChannel result, bool allowMatchingMetadataAttribute)
		{
#pragma warning disable CS0162
			if (allowMatchingMetadataAttribute)
			{
				// Ordinal span comparison: the display name must match exactly, including case and
				// hyphens.
				if (name.Equals("win-x64-stable".AsSpan(), System.StringComparison.Ordinal)) { result = Acars.Configuration.ReleaseChannel.Stable; return true; }
				if (name.Equals("win-x64-beta".AsSpan(), System.StringComparison.Ordinal)) { result = Acars.Configuration.ReleaseChannel.Beta; return true; }
				if (name.Equals("win-x64-alpha".AsSpan(), System.StringComparison.Ordinal)) { result = Acars.Configuration.ReleaseChannel.Alpha; return true; }
				if (name.Equals("win-x64-test".AsSpan(), System.StringComparison.Ordinal)) { result = Acars.Configuration.ReleaseChannel.Test; return true; }
			}
#pragma warning restore CS0162

			switch (name)
			{
				// Exact ordinal match, the span form of the string switch in TryParseWithCase.
				case var _ when name.Equals("Stable", System.StringComparison.Ordinal): result = Acars.Configuration.ReleaseChannel.Stable; return true;
				case var _ when name.Equals("Beta", System.StringComparison.Ordinal): result = Acars.Configuration.ReleaseChannel.Beta; return true;
				case var _ when name.Equals("Alpha", System.StringComparison.Ordinal): result = Acars.Configuration.ReleaseChannel.Alpha; return true;
				case var _ when name.Equals("Test", System.StringComparison.Ordinal): result = Acars.Configuration.ReleaseChannel.Test; return true;
				default:
					// The span overload has the same numeric fallback, so " 3 " parses and any
					// integer is accepted whether or not a constant has that value.
					if (int.TryParse(name, out var numeric))
					{
						result = (Acars.Configuration.ReleaseChannel)numeric;
						return true;
					}
					break;
			}

			// On failure the result is Stable, so it carries no meaning when the method returns
			// false.
			result = Acars.Configuration.ReleaseChannel.Stable;
			return false;
		}

		/// <summary>
		/// Retrieve an array of the values.
		/// </summary>
		public static Acars.Configuration.ReleaseChannel[] GetValues()
			=> new Acars.Configuration.ReleaseChannel[]
			{
				Acars.Configuration.ReleaseChannel.Stable,
				Acars.Configuration.ReleaseChannel.Beta,
				Acars.Configuration.ReleaseChannel.Alpha,
				Acars.Configuration.ReleaseChannel.Test,
			};

		/// <summary>
		/// Retrieve an array of the names of the constants in definition order.
		/// </summary>
		public static string[] GetNames() => new string[]
			{
				"Stable",
				"Beta",
				"Alpha",
				"Test",
			};
	}
}
#nullable restore
