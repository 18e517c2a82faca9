/*
 * Converts ReleaseChannel to and from text for the four described members: Stable, Beta, Alpha and
 * Test. Every Parse and TryParse overload funnels into a pair of private matchers, one ordinal and
 * one ignoring case, chosen by ignoreCase. A matcher tries description strings such as
 * "win-x64-beta" first, but only when allowMatchingMetadataAttribute is set. It then tries member
 * names, then any integer text. So "Beta", "1" and, with the flag, "win-x64-beta" all give Beta.
 * Debug through Pirep are reachable only through integer text.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Acars.Configuration.Release
{
    /// <summary>
    /// All members are static and hold no state. Each lookup is a fixed switch over the four
    /// described members, so adding an enum member changes none of these tables by itself.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("NetEscapades.EnumGenerators", "1.0.0-beta09")]
    public static class ReleaseChannelExtensions
    {
        /// <summary>
        /// Counts only Stable, Beta, Alpha and Test, matching the entries in GetValues and
        /// GetNames. The enum itself declares nine members.
        /// </summary>
        public const int Length = 4;

        /// <summary>
        /// Converts the <see cref="ReleaseChannel" /> to a string in as fast as possible.
        /// </summary>
        /// <remarks>
        /// If the value is not defined in the enum, the result will be the underlying type value (e.g. (ConsoleColor)1234 => "1234").
        /// </remarks>
        /// <returns>The description of the enum value.</returns>
        public static string ToStringFast(this ReleaseChannel value) =>
            value switch
            {
                ReleaseChannel.Stable => "win-x64-stable",
                ReleaseChannel.Beta => "win-x64-beta",
                ReleaseChannel.Alpha => "win-x64-alpha",
                ReleaseChannel.Test => "win-x64-test",
                _ => value.ToString(),
            };

        /// <summary>
        /// Only the four described members, values 0 to 3, give true. Debug, Pirep or a cast such
        /// as (ReleaseChannel)42 give false.
        /// </summary>
        public static bool IsDefined(ReleaseChannel value) =>
            value switch
            {
                ReleaseChannel.Stable or
                ReleaseChannel.Beta or
                ReleaseChannel.Alpha or
                ReleaseChannel.Test => true,
                _ => false,
            };

        /// <summary>
        /// Name-only check: "Beta" gives true but "win-x64-beta" gives false. Unlike TryParse,
        /// integer text such as "1" also gives false here.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("ApiDesign", "RS0030:Do not use banned APIs", Justification = "We're the generated code so it makes sense")]
        public static bool IsDefined(string name) => IsDefined(name, allowMatchingMetadataAttribute: false);

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("ApiDesign", "RS0030:Do not use banned APIs", Justification = "We're the generated code so it makes sense")]
        public static bool IsDefined(string name, bool allowMatchingMetadataAttribute)
        {
            // isMatch stays false unless the flag is set and a description matches. A miss falls
            // through to the name check, so names are accepted either way.
            var isMatch = false;
            if (allowMatchingMetadataAttribute)
            {
                isMatch = name switch
                {
                    "win-x64-stable" => true,
                    "win-x64-beta" => true,
                    "win-x64-alpha" => true,
                    "win-x64-test" => true,
                    _ => false,
                };
            }
            if (isMatch)
            {
                return true;
            }

            // A string switch on constants compares ordinally and case-sensitively, so "beta"
            // gives false. A null name matches no case and gives false.
            return name switch
            {
                nameof(ReleaseChannel.Stable) => true,
                nameof(ReleaseChannel.Beta) => true,
                nameof(ReleaseChannel.Alpha) => true,
                nameof(ReleaseChannel.Test) => true,
                _ => false,
            };
        }

        /// <summary>
        /// Span form of the name-only check; with the flag off, only the four member names match,
        /// compared ordinally.
        /// </summary>
        public static bool IsDefined(in ReadOnlySpan<char> name) => IsDefined(name, allowMatchingMetadataAttribute: false);

        public static bool IsDefined(in ReadOnlySpan<char> name, bool allowMatchingMetadataAttribute)
        {
            var isMatch = false;
            if (allowMatchingMetadataAttribute)
            {
                var span = name;
                isMatch = span switch
                {
                    var s when s.Equals("win-x64-stable".AsSpan(), StringComparison.Ordinal) => true,
                    var s when s.Equals("win-x64-beta".AsSpan(), StringComparison.Ordinal) => true,
                    var s when s.Equals("win-x64-alpha".AsSpan(), StringComparison.Ordinal) => true,
                    var s when s.Equals("win-x64-test".AsSpan(), StringComparison.Ordinal) => true,
                    _ => false,
                };
            }
            if (isMatch)
            {
                return true;
            }

            // Each arm compares the whole span ordinally, so "Beta " with a trailing space misses
            // every arm and returns false.
            var span2 = name;
            return span2 switch
            {
                var s when s.Equals(nameof(ReleaseChannel.Stable).AsSpan(), StringComparison.Ordinal) => true,
                var s when s.Equals(nameof(ReleaseChannel.Beta).AsSpan(), StringComparison.Ordinal) => true,
                var s when s.Equals(nameof(ReleaseChannel.Alpha).AsSpan(), StringComparison.Ordinal) => true,
                var s when s.Equals(nameof(ReleaseChannel.Test).AsSpan(), StringComparison.Ordinal) => true,
                _ => false,
            };
        }

        /// <summary>
        /// Parses names and integers with exact case. "Alpha" and "2" both give Alpha. "alpha" or
        /// "win-x64-alpha" make ThrowValueNotFound throw ArgumentException.
        /// </summary>
        public static ReleaseChannel Parse([NotNullWhen(true)] string name) => TryParse(name, out ReleaseChannel value, ignoreCase: false, allowMatchingMetadataAttribute: false) ? value : ThrowValueNotFound(name);

        /// <summary>
        /// With ignoreCase true, "alpha" also parses, but description strings are still refused.
        /// </summary>
        public static ReleaseChannel Parse([NotNullWhen(true)] string name, bool ignoreCase) => TryParse(name, out ReleaseChannel value, ignoreCase: ignoreCase, allowMatchingMetadataAttribute: false) ? value : ThrowValueNotFound(name);

        /// <summary>
        /// Setting both flags lets "WIN-X64-ALPHA" parse to Alpha.
        /// </summary>
        public static ReleaseChannel Parse([NotNullWhen(true)] string name, bool ignoreCase, bool allowMatchingMetadataAttribute) => TryParse(name, out ReleaseChannel value, ignoreCase: ignoreCase, allowMatchingMetadataAttribute: allowMatchingMetadataAttribute) ? value : ThrowValueNotFound(name);

        /// <summary>
        /// Typed as returning ReleaseChannel so it can sit in the false arm of the conditionals
        /// above. It always throws. A null name gives a message with an empty pair of quotes.
        /// </summary>
        [DoesNotReturn]
        private static ReleaseChannel ThrowValueNotFound(string name) => throw new ArgumentException("Requested value '" + name + "' was not found.");

        /// <summary>
        /// Returns false instead of throwing. On failure value is default, which is Stable (0), so
        /// callers must check the return before using value.
        /// </summary>
        public static bool TryParse([NotNullWhen(true)] string name, out ReleaseChannel value) => TryParse(name, out value, ignoreCase: false, allowMatchingMetadataAttribute: false);

        public static bool TryParse([NotNullWhen(true)] string name, out ReleaseChannel value, bool ignoreCase) => TryParse(name, out value, ignoreCase: ignoreCase, allowMatchingMetadataAttribute: false);

        /// <summary>
        /// Dispatches on ignoreCase alone; allowMatchingMetadataAttribute passes through to
        /// whichever matcher runs.
        /// </summary>
        public static bool TryParse([NotNullWhen(true)] string name, out ReleaseChannel value, bool ignoreCase, bool allowMatchingMetadataAttribute)
        {
            if (!ignoreCase)
            {
                return TryParseWithCase(name, out value, allowMatchingMetadataAttribute);
            }
            return TryParseIgnoreCase(name, out value, allowMatchingMetadataAttribute);
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("ApiDesign", "RS0030:Do not use banned APIs", Justification = "We're the generated code so it makes sense")]
        private static bool TryParseIgnoreCase([NotNullWhen(true)] string name, out ReleaseChannel value, bool allowMatchingMetadataAttribute)
        {
            // A description match returns at once. Otherwise control leaves this switch with value
            // unassigned, and the name switch below assigns it on every path.
            if (allowMatchingMetadataAttribute)
            {
                switch (name)
                {
                    // The null test comes first because calling the instance Equals on a null name
                    // would throw. With it, null matches nothing here.
                    case var s when s != null && s.Equals("win-x64-stable", StringComparison.OrdinalIgnoreCase):
                        value = ReleaseChannel.Stable;
                        return true;
                    case var s when s != null && s.Equals("win-x64-beta", StringComparison.OrdinalIgnoreCase):
                        value = ReleaseChannel.Beta;
                        return true;
                    case var s when s != null && s.Equals("win-x64-alpha", StringComparison.OrdinalIgnoreCase):
                        value = ReleaseChannel.Alpha;
                        return true;
                    case var s when s != null && s.Equals("win-x64-test", StringComparison.OrdinalIgnoreCase):
                        value = ReleaseChannel.Test;
                        return true;
                }
            }

            switch (name)
            {
                case var s when s != null && s.Equals(nameof(ReleaseChannel.Stable), StringComparison.OrdinalIgnoreCase):
                    value = ReleaseChannel.Stable;
                    return true;
                case var s when s != null && s.Equals(nameof(ReleaseChannel.Beta), StringComparison.OrdinalIgnoreCase):
                    value = ReleaseChannel.Beta;
                    return true;
                case var s when s != null && s.Equals(nameof(ReleaseChannel.Alpha), StringComparison.OrdinalIgnoreCase):
                    value = ReleaseChannel.Alpha;
                    return true;
                case var s when s != null && s.Equals(nameof(ReleaseChannel.Test), StringComparison.OrdinalIgnoreCase):
                    value = ReleaseChannel.Test;
                    return true;
                // Reached only when no name matches. int.TryParse accepts any integer text,
                // including a sign and surrounding whitespace. So "8" gives Pirep, while "-1" or
                // "99" are cast with no range check. A null name fails here too.
                case var s when int.TryParse(name, out var number):
                    value = (ReleaseChannel)number;
                    return true;
                default:
                    value = default;
                    return false;
            }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("ApiDesign", "RS0030:Do not use banned APIs", Justification = "We're the generated code so it makes sense")]
        private static bool TryParseWithCase([NotNullWhen(true)] string name, out ReleaseChannel value, bool allowMatchingMetadataAttribute)
        {
            if (allowMatchingMetadataAttribute)
            {
                // Constant cases compare ordinally and case-sensitively, and a null name matches
                // none of them.
                switch (name)
                {
                    case "win-x64-stable":
                        value = ReleaseChannel.Stable;
                        return true;
                    case "win-x64-beta":
                        value = ReleaseChannel.Beta;
                        return true;
                    case "win-x64-alpha":
                        value = ReleaseChannel.Alpha;
                        return true;
                    case "win-x64-test":
                        value = ReleaseChannel.Test;
                        return true;
                }
            }

            switch (name)
            {
                case nameof(ReleaseChannel.Stable):
                    value = ReleaseChannel.Stable;
                    return true;
                case nameof(ReleaseChannel.Beta):
                    value = ReleaseChannel.Beta;
                    return true;
                case nameof(ReleaseChannel.Alpha):
                    value = ReleaseChannel.Alpha;
                    return true;
                case nameof(ReleaseChannel.Test):
                    value = ReleaseChannel.Test;
                    return true;
                // Integer text ignores case rules entirely, so "3" parses to Test in either
                // matcher.
                case var s when int.TryParse(name, out var number):
                    value = (ReleaseChannel)number;
                    return true;
                default:
                    value = default;
                    return false;
            }
        }

        /// <summary>
        /// The span overloads mirror the string ones. The span becomes a string only to build the
        /// exception message on failure.
        /// </summary>
        public static ReleaseChannel Parse([NotNullWhen(true)] in ReadOnlySpan<char> name) => TryParse(name, out ReleaseChannel value, ignoreCase: false, allowMatchingMetadataAttribute: false) ? value : ThrowValueNotFound(name.ToString());

        public static ReleaseChannel Parse([NotNullWhen(true)] in ReadOnlySpan<char> name, bool ignoreCase) => TryParse(name, out ReleaseChannel value, ignoreCase: ignoreCase, allowMatchingMetadataAttribute: false) ? value : ThrowValueNotFound(name.ToString());

        public static ReleaseChannel Parse([NotNullWhen(true)] in ReadOnlySpan<char> name, bool ignoreCase, bool allowMatchingMetadataAttribute) => TryParse(name, out ReleaseChannel value, ignoreCase: ignoreCase, allowMatchingMetadataAttribute: allowMatchingMetadataAttribute) ? value : ThrowValueNotFound(name.ToString());

        /// <summary>
        /// An empty span matches no name and fails int.TryParse, so it returns false with Stable in
        /// value.
        /// </summary>
        public static bool TryParse([NotNullWhen(true)] in ReadOnlySpan<char> name, out ReleaseChannel value) => TryParse(name, out value, ignoreCase: false, allowMatchingMetadataAttribute: false);

        public static bool TryParse([NotNullWhen(true)] in ReadOnlySpan<char> name, out ReleaseChannel value, bool ignoreCase) => TryParse(name, out value, ignoreCase: ignoreCase, allowMatchingMetadataAttribute: false);

        /// <summary>
        /// Chooses a span matcher on ignoreCase alone, as the string dispatcher does.
        /// </summary>
        public static bool TryParse([NotNullWhen(true)] in ReadOnlySpan<char> name, out ReleaseChannel result, bool ignoreCase, bool allowMatchingMetadataAttribute)
        {
            if (!ignoreCase)
            {
                return TryParseWithCase(name, out result, allowMatchingMetadataAttribute);
            }
            return TryParseIgnoreCase(name, out result, allowMatchingMetadataAttribute);
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("ApiDesign", "RS0030:Do not use banned APIs", Justification = "We're the generated code so it makes sense")]
        private static bool TryParseIgnoreCase([NotNullWhen(true)] in ReadOnlySpan<char> name, out ReleaseChannel result, bool allowMatchingMetadataAttribute)
        {
            // No null test is needed: a span is a value type, and a default span is empty, so it
            // compares unequal to every description.
            if (allowMatchingMetadataAttribute)
            {
                switch (name)
                {
                    case var s when s.Equals("win-x64-stable".AsSpan(), StringComparison.OrdinalIgnoreCase):
                        result = ReleaseChannel.Stable;
                        return true;
                    case var s when s.Equals("win-x64-beta".AsSpan(), StringComparison.OrdinalIgnoreCase):
                        result = ReleaseChannel.Beta;
                        return true;
                    case var s when s.Equals("win-x64-alpha".AsSpan(), StringComparison.OrdinalIgnoreCase):
                        result = ReleaseChannel.Alpha;
                        return true;
                    case var s when s.Equals("win-x64-test".AsSpan(), StringComparison.OrdinalIgnoreCase):
                        result = ReleaseChannel.Test;
                        return true;
                }
            }

            // Name arms use OrdinalIgnoreCase, so "TEST" and "test" both give Test.
            switch (name)
            {
                case var s when s.Equals(nameof(ReleaseChannel.Stable).AsSpan(), StringComparison.OrdinalIgnoreCase):
                    result = ReleaseChannel.Stable;
                    return true;
                case var s when s.Equals(nameof(ReleaseChannel.Beta).AsSpan(), StringComparison.OrdinalIgnoreCase):
                    result = ReleaseChannel.Beta;
                    return true;
                case var s when s.Equals(nameof(ReleaseChannel.Alpha).AsSpan(), StringComparison.OrdinalIgnoreCase):
                    result = ReleaseChannel.Alpha;
                    return true;
                case var s when s.Equals(nameof(ReleaseChannel.Test).AsSpan(), StringComparison.OrdinalIgnoreCase):
                    result = ReleaseChannel.Test;
                    return true;
                // The span overload of int.TryParse follows the same integer rules as the string
                // one, so " 12" gives (ReleaseChannel)12.
                case var s when int.TryParse(name, out var number):
                    result = (ReleaseChannel)number;
                    return true;
                default:
                    result = default;
                    return false;
            }
        }

        /// <summary>
        /// Case-sensitive span matcher. Each arm is a guard comparing with
        /// StringComparison.Ordinal, giving the same results as the constant cases of the string
        /// matcher.
        /// </summary>
        private static bool TryParseWithCase([NotNullWhen(true)] in ReadOnlySpan<char> name, out ReleaseChannel result, bool allowMatchingMetadataAttribute)
        {
            if (allowMatchingMetadataAttribute)
            {
                switch (name)
                {
                    case var s when s.Equals("win-x64-stable".AsSpan(), StringComparison.Ordinal):
                        result = ReleaseChannel.Stable;
                        return true;
                    case var s when s.Equals("win-x64-beta".AsSpan(), StringComparison.Ordinal):
                        result = ReleaseChannel.Beta;
                        return true;
                    case var s when s.Equals("win-x64-alpha".AsSpan(), StringComparison.Ordinal):
                        result = ReleaseChannel.Alpha;
                        return true;
                    case var s when s.Equals("win-x64-test".AsSpan(), StringComparison.Ordinal):
                        result = ReleaseChannel.Test;
                        return true;
                }
            }

            switch (name)
            {
                case var s when s.Equals(nameof(ReleaseChannel.Stable).AsSpan(), StringComparison.Ordinal):
                    result = ReleaseChannel.Stable;
                    return true;
                case var s when s.Equals(nameof(ReleaseChannel.Beta).AsSpan(), StringComparison.Ordinal):
                    result = ReleaseChannel.Beta;
                    return true;
                case var s when s.Equals(nameof(ReleaseChannel.Alpha).AsSpan(), StringComparison.Ordinal):
                    result = ReleaseChannel.Alpha;
                    return true;
                case var s when s.Equals(nameof(ReleaseChannel.Test).AsSpan(), StringComparison.Ordinal):
                    result = ReleaseChannel.Test;
                    return true;
                case var s when int.TryParse(name, out var number):
                    result = (ReleaseChannel)number;
                    return true;
                default:
                    result = default;
                    return false;
            }
        }

        /// <summary>
        /// Builds a new array on each call, so callers may change it freely. It lists the four
        /// described members in declaration order and leaves out Debug through Pirep.
        /// </summary>
        public static ReleaseChannel[] GetValues() => new ReleaseChannel[]
        {
            ReleaseChannel.Stable,
            ReleaseChannel.Beta,
            ReleaseChannel.Alpha,
            ReleaseChannel.Test
        };

        /// <summary>
        /// Same members in the same order as GetValues, so index i here names the value at index i
        /// there.
        /// </summary>
        public static string[] GetNames() => new string[]
        {
            nameof(ReleaseChannel.Stable),
            nameof(ReleaseChannel.Beta),
            nameof(ReleaseChannel.Alpha),
            nameof(ReleaseChannel.Test)
        };
    }
}
