#nullable enable
namespace Acars.Models.SimClient.Enums
{
    /// <summary>
    /// Static extension helpers for AircraftConfigSimType. They map each member to its lowercase
    /// label and to its name without reflection. The member lists in every switch, in GetValues, in
    /// GetNames and in Length must stay in step: five entries in the same order.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("NetEscapades.EnumGenerators", "1.0.0-beta09")]
    public static class AircraftConfigSimTypeExtensions
    {
        /// <summary>
        /// Returns the string representation of the AircraftConfigSimType value.
        /// </summary>
        /// <remarks>
        /// Only use this method if you're processing an enum that you know is
        /// defined. For values not defined in the AircraftConfigSimType enum, this
        /// method returns unexpected results.
        /// </remarks>
        /// <param name="value">The value to convert to a string</param>
        /// <returns>The string representation of the AircraftConfigSimType value</returns>
        public static string ToStringFast(this Acars.Models.SimClient.Enums.AircraftConfigSimType value)
            => value switch
            {
                Acars.Models.SimClient.Enums.AircraftConfigSimType.MsFs => "msfs",
                Acars.Models.SimClient.Enums.AircraftConfigSimType.XPlane => "xplane",
                Acars.Models.SimClient.Enums.AircraftConfigSimType.Fsuipc => "fsuipc",
                Acars.Models.SimClient.Enums.AircraftConfigSimType.MsFs20 => "msfs20",
                Acars.Models.SimClient.Enums.AircraftConfigSimType.MsFs24 => "msfs24",
                _ => value.ToString(),
            };

        /// <summary>
        /// Retrieves an array of the values of the constants in AircraftConfigSimType.
        /// </summary>
        /// <returns>An array of the values of the constants in AircraftConfigSimType.</returns>
        public static Acars.Models.SimClient.Enums.AircraftConfigSimType[] GetValues() =>
            new Acars.Models.SimClient.Enums.AircraftConfigSimType[]
            {
                Acars.Models.SimClient.Enums.AircraftConfigSimType.MsFs,
                Acars.Models.SimClient.Enums.AircraftConfigSimType.XPlane,
                Acars.Models.SimClient.Enums.AircraftConfigSimType.Fsuipc,
                Acars.Models.SimClient.Enums.AircraftConfigSimType.MsFs20,
                Acars.Models.SimClient.Enums.AircraftConfigSimType.MsFs24,
            };

        /// <summary>
        /// Retrieves a string array of the names of the constants in AircraftConfigSimType.
        /// </summary>
        /// <returns>A string array of the names of the constants in AircraftConfigSimType.</returns>
        public static string[] GetNames()
            => new string[]
            {
                "MsFs",
                "XPlane",
                "Fsuipc",
                "MsFs20",
                "MsFs24",
            };

        /// <summary>The number of members in AircraftConfigSimType.</summary>
        public const int Length = 5;

        /// <summary>
        /// Indicates whether a named constant exists for the given value.
        /// </summary>
        /// <param name="value">The value to check</param>
        /// <returns>True if the AircraftConfigSimType contains a definition for the provided value; False otherwise</returns>
        public static bool IsDefined(Acars.Models.SimClient.Enums.AircraftConfigSimType value)
            => value switch
            {
                Acars.Models.SimClient.Enums.AircraftConfigSimType.MsFs => true,
                Acars.Models.SimClient.Enums.AircraftConfigSimType.XPlane => true,
                Acars.Models.SimClient.Enums.AircraftConfigSimType.Fsuipc => true,
                Acars.Models.SimClient.Enums.AircraftConfigSimType.MsFs20 => true,
                Acars.Models.SimClient.Enums.AircraftConfigSimType.MsFs24 => true,
                _ => false,
            };

        /// <summary>
        /// Indicates whether the specified enum name exists in AircraftConfigSimType.
        /// </summary>
        /// <param name="name">The name to validate</param>
        /// <returns>true if the name exists in the enum; otherwise, false.</returns>
        public static bool IsDefined(string name)
            => IsDefined(name, allowMatchingMetadataAttribute: false);

        /// <summary>
        /// Indicates whether the specified enum name exists in AircraftConfigSimType.
        /// </summary>
        /// <param name="name">The name to validate</param>
        /// <param name="allowMatchingMetadataAttribute">Determines whether we check for a matching <c>[Display]</c> or <c>[EnumMember]</c> attribute.</param>
        /// <returns>true if the name exists in the enum; otherwise, false.</returns>
        public static bool IsDefined(string name, bool allowMatchingMetadataAttribute)
        {
            // The flag only adds the lowercase labels as accepted spellings. Member names are
            // always accepted afterwards.
            var isMatchByMetadataFirst = false;
            // With the flag off, this method accepts only exact member names.
            if (allowMatchingMetadataAttribute)
            {
                // Label matching is exact and ordinal here. "MSFS" is not a label, but the name
                // pass below also rejects it because that pass is case-sensitive too.
                isMatchByMetadataFirst = name switch
                {
                    "msfs" => true,
                    "xplane" => true,
                    "fsuipc" => true,
                    "msfs20" => true,
                    "msfs24" => true,
                    _ => false,
                };
                if (isMatchByMetadataFirst)
                {
                    // Returns early so a label match is never rechecked against the names. It
                    // always returns true at this point.
                    return isMatchByMetadataFirst;
                }
            }

            // Unlike TryParse, IsDefined never tries a numeric parse. IsDefined("1") is false even
            // though TryParse("1") succeeds, so the two cannot be swapped for each other as a
            // validity test.
            return name switch
            {
                "MsFs" => true,
                "XPlane" => true,
                "Fsuipc" => true,
                "MsFs20" => true,
                "MsFs24" => true,
                _ => false,
            };
        }

        /// <summary>
        /// Indicates whether the specified enum name exists in AircraftConfigSimType.
        /// </summary>
        /// <param name="name">The name to validate</param>
        /// <returns>true if the name exists in the enum; otherwise, false.</returns>
        public static bool IsDefined(scoped in System.ReadOnlySpan<char> name)
            => IsDefined(name, allowMatchingMetadataAttribute: false);

        /// <summary>
        /// Indicates whether the specified enum name exists in AircraftConfigSimType.
        /// </summary>
        /// <param name="name">The name to validate</param>
        /// <param name="allowMatchingMetadataAttribute">Determines whether we check for a matching <c>[Display]</c> or <c>[EnumMember]</c> attribute.</param>
        /// <returns>true if the name exists in the enum; otherwise, false.</returns>
        public static bool IsDefined(scoped in System.ReadOnlySpan<char> name, bool allowMatchingMetadataAttribute)
        {
            // Same two-pass rule as the string overload: labels only when asked, names always.
            var isMatchByMetadataFirst = false;
            // With the flag off, only exact member names count as defined.
            if (allowMatchingMetadataAttribute)
            {
                // The guarded discard arms compare the span by content with an ordinal comparison.
                // The first matching arm wins, and the last arm maps anything else to false.
                isMatchByMetadataFirst = name switch
                {
                    _ when name.Equals("msfs", System.StringComparison.Ordinal) => true,
                    _ when name.Equals("xplane", System.StringComparison.Ordinal) => true,
                    _ when name.Equals("fsuipc", System.StringComparison.Ordinal) => true,
                    _ when name.Equals("msfs20", System.StringComparison.Ordinal) => true,
                    _ when name.Equals("msfs24", System.StringComparison.Ordinal) => true,
                    _ => false,
                };
                if (isMatchByMetadataFirst)
                {
                    // Early true on a label match, mirroring the string overload.
                    return isMatchByMetadataFirst;
                }
            }

            // The span check is also name-only and ordinal, so it agrees with the string overload:
            // digits are never reported as defined.
            return name switch
            {
                _ when name.Equals("MsFs", System.StringComparison.Ordinal) => true,
                _ when name.Equals("XPlane", System.StringComparison.Ordinal) => true,
                _ when name.Equals("Fsuipc", System.StringComparison.Ordinal) => true,
                _ when name.Equals("MsFs20", System.StringComparison.Ordinal) => true,
                _ when name.Equals("MsFs24", System.StringComparison.Ordinal) => true,
                _ => false,
            };
        }

        /// <summary>
        /// Converts the string representation of the name or numeric value of one
        /// or more enumerated constants to an equivalent enumerated object.
        /// </summary>
        /// <param name="name">A string containing the name or value to convert.</param>
        /// <returns>The converted enum value</returns>
        public static Acars.Models.SimClient.Enums.AircraftConfigSimType Parse(
            [global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)]
            string? name)
            => Parse(name, ignoreCase: false);

        /// <summary>
        /// Converts the string representation of the name or numeric value of one
        /// or more enumerated constants to an equivalent enumerated object. A parameter
        /// specifies whether the operation is case-sensitive.
        /// </summary>
        /// <param name="name">A string containing the name or value to convert.</param>
        /// <param name="ignoreCase">If true, ignore case; otherwise, regard case.</param>
        /// <returns>The converted enum value</returns>
        public static Acars.Models.SimClient.Enums.AircraftConfigSimType Parse(
            [global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)]
            string? name,
            bool ignoreCase)
            => Parse(name, ignoreCase, allowMatchingMetadataAttribute: false);

        /// <summary>
        /// Converts the string representation of the name or numeric value of one
        /// or more enumerated constants to an equivalent enumerated object. A parameter
        /// specifies whether the operation is case-sensitive.
        /// </summary>
        /// <param name="name">A string containing the name or value to convert</param>
        /// <param name="ignoreCase">If true, ignore case; otherwise, regard case.</param>
        /// <param name="allowMatchingMetadataAttribute">Determines whether we check for a matching <c>[Display]</c> or <c>[EnumMember]</c> attribute.</param>
        /// <returns>The converted enum value</returns>
        public static Acars.Models.SimClient.Enums.AircraftConfigSimType Parse(
            [global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)]
            string? name,
            bool ignoreCase,
            bool allowMatchingMetadataAttribute)
        {
            // Every string overload of Parse ends here. A null, empty or unknown name throws
            // ArgumentException, while a numeric string succeeds through TryParse's numeric
            // fallback.
            if (!TryParse(name, out Acars.Models.SimClient.Enums.AircraftConfigSimType value, ignoreCase, allowMatchingMetadataAttribute))
            {
                ThrowValueNotFound(name);
            }

            // Reached only when TryParse succeeded, so value is either a named member or a number
            // taken from the text.
            return value;
        }

        /// <summary>
        /// DoesNotReturn lets the compiler treat value as assigned after the failed branch in
        /// Parse, so no dummy assignment is needed before the return.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.DoesNotReturn]
        private static void ThrowValueNotFound(string? name)
            => throw new System.ArgumentException($"Requested value '{name}' was not found.");

        /// <summary>
        /// Converts the string representation of the name or numeric value of one
        /// or more enumerated constants to an equivalent enumerated object. A parameter
        /// specifies whether the operation is case-sensitive. The return value indicates
        /// whether the conversion succeeded.
        /// </summary>
        /// <param name="name">The name to parse</param>
        /// <param name="value">When this method returns, contains an object of type AircraftConfigSimType whose value is represented by name if the parse operation succeeds.
        /// If the parse operation fails, contains the default value of the underlying
        /// type of AircraftConfigSimType.  This parameter is passed uninitialized.</param>
        /// <returns>true if the name parameter was converted successfully; otherwise, false.</returns>
        public static bool TryParse(
            [global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)]
            string? name,
            out Acars.Models.SimClient.Enums.AircraftConfigSimType value)
            => TryParse(name, out value, ignoreCase: false, allowMatchingMetadataAttribute: false);

        /// <summary>
        /// Converts the string representation of the name or numeric value of one
        /// or more enumerated constants to an equivalent enumerated object. A parameter
        /// specifies whether the operation is case-sensitive. The return value indicates
        /// whether the conversion succeeded.
        /// </summary>
        /// <param name="name">The name to parse</param>
        /// <param name="value">When this method returns, contains an object of type AircraftConfigSimType whose value is represented by name if the parse operation succeeds.
        /// If the parse operation fails, contains the default value of the underlying
        /// type of AircraftConfigSimType.  This parameter is passed uninitialized.</param>
        /// <param name="ignoreCase">If true, ignore case; otherwise, regard case.</param>
        /// <returns>true if the name parameter was converted successfully; otherwise, false.</returns>
        public static bool TryParse(
            [global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)]
            string? name,
            out Acars.Models.SimClient.Enums.AircraftConfigSimType value,
            bool ignoreCase)
            => TryParse(name, out value, ignoreCase, allowMatchingMetadataAttribute: false);

        /// <summary>
        /// Converts the string representation of the name or numeric value of one
        /// or more enumerated constants to an equivalent enumerated object. A parameter
        /// specifies whether the operation is case-sensitive. The return value indicates
        /// whether the conversion succeeded.
        /// </summary>
        /// <param name="name">The name to parse</param>
        /// <param name="value">When this method returns, contains an object of type AircraftConfigSimType whose value is represented by name if the parse operation succeeds.
        /// If the parse operation fails, contains the default value of the underlying
        /// type of AircraftConfigSimType.  This parameter is passed uninitialized.</param>
        /// <param name="ignoreCase">If true, ignore case; otherwise, regard case.</param>
        /// <param name="allowMatchingMetadataAttribute">Determines whether we check for a matching <c>[Display]</c> or <c>[EnumMember]</c> attribute.</param>
        /// <returns>true if the name parameter was converted successfully; otherwise, false.</returns>
        public static bool TryParse(
            [global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)]
            string? name,
            out Acars.Models.SimClient.Enums.AircraftConfigSimType value,
            bool ignoreCase,
            bool allowMatchingMetadataAttribute)
        {
            // Only the comparison mode differs between the two helpers. Both try labels (when
            // allowed), then names, then a number, in that order.
            if (!ignoreCase)
            {
                return TryParseWithCase(name, out value, allowMatchingMetadataAttribute);
            }

            return TryParseIgnoreCase(name, out value, allowMatchingMetadataAttribute);
        }

        /// <summary>
        /// Case-insensitive lookup over labels, then names, then an integer. Passes run in this
        /// order and the first match returns.
        /// </summary>
        private static bool TryParseIgnoreCase(
            [global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)]
            string? name,
            out Acars.Models.SimClient.Enums.AircraftConfigSimType value,
            bool allowMatchingMetadataAttribute)
        {
            // Skipped entirely when the flag is off, leaving only name and number matching.
            if (allowMatchingMetadataAttribute)
            {
                // The { } pattern only matches a non-null string, so a null name skips every case
                // here and in the name switch below. It then reaches int.TryParse, which returns
                // false for null, so null input gives false and the default value rather than an
                // exception.
                switch (name)
                {
                    // Each label differs from its member name only in letter case. When case is
                    // ignored, the label pass and the name pass therefore accept the same inputs
                    // and return the same member, and the flag does not change the outcome.
                    case { } when name.Equals("msfs", System.StringComparison.OrdinalIgnoreCase):
                        value = Acars.Models.SimClient.Enums.AircraftConfigSimType.MsFs;
                        return true;
                    case { } when name.Equals("xplane", System.StringComparison.OrdinalIgnoreCase):
                        value = Acars.Models.SimClient.Enums.AircraftConfigSimType.XPlane;
                        return true;
                    case { } when name.Equals("fsuipc", System.StringComparison.OrdinalIgnoreCase):
                        value = Acars.Models.SimClient.Enums.AircraftConfigSimType.Fsuipc;
                        return true;
                    case { } when name.Equals("msfs20", System.StringComparison.OrdinalIgnoreCase):
                        value = Acars.Models.SimClient.Enums.AircraftConfigSimType.MsFs20;
                        return true;
                    case { } when name.Equals("msfs24", System.StringComparison.OrdinalIgnoreCase):
                        value = Acars.Models.SimClient.Enums.AircraftConfigSimType.MsFs24;
                        return true;
                }
            }

            // Null, unknown names and numbers all reach the default branch. Known names return
            // before the numeric parse is tried.
            switch (name)
            {
                case { } when name.Equals("MsFs", System.StringComparison.OrdinalIgnoreCase):
                    value = Acars.Models.SimClient.Enums.AircraftConfigSimType.MsFs;
                    return true;
                case { } when name.Equals("XPlane", System.StringComparison.OrdinalIgnoreCase):
                    value = Acars.Models.SimClient.Enums.AircraftConfigSimType.XPlane;
                    return true;
                case { } when name.Equals("Fsuipc", System.StringComparison.OrdinalIgnoreCase):
                    value = Acars.Models.SimClient.Enums.AircraftConfigSimType.Fsuipc;
                    return true;
                case { } when name.Equals("MsFs20", System.StringComparison.OrdinalIgnoreCase):
                    value = Acars.Models.SimClient.Enums.AircraftConfigSimType.MsFs20;
                    return true;
                case { } when name.Equals("MsFs24", System.StringComparison.OrdinalIgnoreCase):
                    value = Acars.Models.SimClient.Enums.AircraftConfigSimType.MsFs24;
                    return true;
                default:
                    // Any text that int.TryParse accepts is taken as a raw number and cast without
                    // a range check, so "42" succeeds and yields the value 42 even when no member
                    // has that number. Callers that need a named member should check the result
                    // with IsDefined(value). The parse uses the current culture and the default
                    // integer style, so surrounding spaces and a leading sign are accepted. Text
                    // that overflows int fails here and lands on the false return below.
                    if (int.TryParse(name, out var underlyingValue))
                    {
                        value = (Acars.Models.SimClient.Enums.AircraftConfigSimType)underlyingValue;
                        return true;
                    }

                    // On failure the out value is the enum's zero value. This is set only to
                    // satisfy the out contract, and the false return is the only reliable signal.
                    value = default;
                    return false;
            }
        }

        /// <summary>
        /// Case-sensitive lookup with ordinal comparison. Passes run labels, then names, then an
        /// integer, and the first match returns.
        /// </summary>
        private static bool TryParseWithCase(
            [global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)]
            string? name,
            out Acars.Models.SimClient.Enums.AircraftConfigSimType value,
            bool allowMatchingMetadataAttribute)
        {
            // With the flag off, lowercase labels are rejected in case-sensitive mode.
            if (allowMatchingMetadataAttribute)
            {
                // Labels are checked before names. In case-sensitive mode they are distinct
                // strings ("msfs" versus "MsFs"), so the flag decides whether the lowercase label
                // is accepted at all. With the flag off, "msfs" fails both passes and the numeric
                // parse.
                switch (name)
                {
                    case { } when name.Equals("msfs", System.StringComparison.Ordinal):
                        value = Acars.Models.SimClient.Enums.AircraftConfigSimType.MsFs;
                        return true;
                    case { } when name.Equals("xplane", System.StringComparison.Ordinal):
                        value = Acars.Models.SimClient.Enums.AircraftConfigSimType.XPlane;
                        return true;
                    case { } when name.Equals("fsuipc", System.StringComparison.Ordinal):
                        value = Acars.Models.SimClient.Enums.AircraftConfigSimType.Fsuipc;
                        return true;
                    case { } when name.Equals("msfs20", System.StringComparison.Ordinal):
                        value = Acars.Models.SimClient.Enums.AircraftConfigSimType.MsFs20;
                        return true;
                    case { } when name.Equals("msfs24", System.StringComparison.Ordinal):
                        value = Acars.Models.SimClient.Enums.AircraftConfigSimType.MsFs24;
                        return true;
                }
            }

            switch (name)
            {
                // Name matching is ordinal and exact, so "msFs" or " MsFs" fail here. A string
                // made only of digits goes on to the numeric fallback in the default branch.
                case { } when name.Equals("MsFs", System.StringComparison.Ordinal):
                    value = Acars.Models.SimClient.Enums.AircraftConfigSimType.MsFs;
                    return true;
                case { } when name.Equals("XPlane", System.StringComparison.Ordinal):
                    value = Acars.Models.SimClient.Enums.AircraftConfigSimType.XPlane;
                    return true;
                case { } when name.Equals("Fsuipc", System.StringComparison.Ordinal):
                    value = Acars.Models.SimClient.Enums.AircraftConfigSimType.Fsuipc;
                    return true;
                case { } when name.Equals("MsFs20", System.StringComparison.Ordinal):
                    value = Acars.Models.SimClient.Enums.AircraftConfigSimType.MsFs20;
                    return true;
                case { } when name.Equals("MsFs24", System.StringComparison.Ordinal):
                    value = Acars.Models.SimClient.Enums.AircraftConfigSimType.MsFs24;
                    return true;
                default:
                    // Same numeric fallback as the ignore-case path: any integer string is cast
                    // unchecked, so a successful parse does not prove the value is a named member.
                    // Out-of-range digits make int.TryParse fail, which gives a false return.
                    if (int.TryParse(name, out var underlyingValue))
                    {
                        value = (Acars.Models.SimClient.Enums.AircraftConfigSimType)underlyingValue;
                        return true;
                    }

                    // Default is assigned only so the out parameter is definitely set. Callers
                    // must test the bool rather than the value.
                    value = default;
                    return false;
            }
        }

        /// <summary>
        /// Converts the string representation of the name or numeric value of one
        /// or more enumerated constants to an equivalent enumerated object.
        /// </summary>
        /// <param name="name">A string containing the name or value to convert.</param>
        /// <returns>The converted enum value</returns>
        public static Acars.Models.SimClient.Enums.AircraftConfigSimType Parse(
            [global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)]
            scoped in System.ReadOnlySpan<char> name)
            => Parse(name, ignoreCase: false);

        /// <summary>
        /// Converts the string representation of the name or numeric value of one
        /// or more enumerated constants to an equivalent enumerated object. A parameter
        /// specifies whether the operation is case-sensitive.
        /// </summary>
        /// <param name="name">A string containing the name or value to convert.</param>
        /// <param name="ignoreCase">If true, ignore case; otherwise, regard case.</param>
        /// <returns>The converted enum value</returns>
        public static Acars.Models.SimClient.Enums.AircraftConfigSimType Parse(
            [global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)]
            scoped in System.ReadOnlySpan<char> name,
            bool ignoreCase)
            => Parse(name, ignoreCase, allowMatchingMetadataAttribute: false);

        /// <summary>
        /// Converts the string representation of the name or numeric value of one
        /// or more enumerated constants to an equivalent enumerated object. A parameter
        /// specifies whether the operation is case-sensitive.
        /// </summary>
        /// <param name="name">A string containing the name or value to convert</param>
        /// <param name="ignoreCase">If true, ignore case; otherwise, regard case.</param>
        /// <param name="allowMatchingMetadataAttribute">Determines whether we check for a matching <c>[Display]</c> or <c>[EnumMember]</c> attribute.</param>
        /// <returns>The converted enum value</returns>
        public static Acars.Models.SimClient.Enums.AircraftConfigSimType Parse(
            [global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)]
            scoped in System.ReadOnlySpan<char> name,
            bool ignoreCase,
            bool allowMatchingMetadataAttribute)
        {
            if (!TryParse(name, out Acars.Models.SimClient.Enums.AircraftConfigSimType value, ignoreCase, allowMatchingMetadataAttribute))
            {
                // The span is only turned into a string on this failure path, so a successful
                // parse allocates nothing for the message.
                ThrowValueNotFound(name.ToString());
            }

            // Reached only after a successful parse. The result may still be an unnamed number.
            return value;
        }

        /// <summary>
        /// Converts the string representation of the name or numeric value of one
        /// or more enumerated constants to an equivalent enumerated object. A parameter
        /// specifies whether the operation is case-sensitive. The return value indicates
        /// whether the conversion succeeded.
        /// </summary>
        /// <param name="name">The name to parse</param>
        /// <param name="value">When this method returns, contains an object of type AircraftConfigSimType whose value is represented by name if the parse operation succeeds.
        /// If the parse operation fails, contains the default value of the underlying
        /// type of AircraftConfigSimType.  This parameter is passed uninitialized.</param>
        /// <returns>true if the name parameter was converted successfully; otherwise, false.</returns>
        public static bool TryParse(
            [global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)]
            scoped in System.ReadOnlySpan<char> name,
            out Acars.Models.SimClient.Enums.AircraftConfigSimType value)
            => TryParse(name, out value, ignoreCase: false, allowMatchingMetadataAttribute: false);

        /// <summary>
        /// Converts the string representation of the name or numeric value of one
        /// or more enumerated constants to an equivalent enumerated object. A parameter
        /// specifies whether the operation is case-sensitive. The return value indicates
        /// whether the conversion succeeded.
        /// </summary>
        /// <param name="name">The name to parse</param>
        /// <param name="value">When this method returns, contains an object of type AircraftConfigSimType whose value is represented by name if the parse operation succeeds.
        /// If the parse operation fails, contains the default value of the underlying
        /// type of AircraftConfigSimType.  This parameter is passed uninitialized.</param>
        /// <param name="ignoreCase">If true, ignore case; otherwise, regard case.</param>
        /// <returns>true if the name parameter was converted successfully; otherwise, false.</returns>
        public static bool TryParse(
            [global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)]
            scoped in System.ReadOnlySpan<char> name,
            out Acars.Models.SimClient.Enums.AircraftConfigSimType value,
            bool ignoreCase)
            => TryParse(name, out value, ignoreCase, allowMatchingMetadataAttribute: false);

        /// <summary>
        /// Converts the string representation of the name or numeric value of one
        /// or more enumerated constants to an equivalent enumerated object. A parameter
        /// specifies whether the operation is case-sensitive. The return value indicates
        /// whether the conversion succeeded.
        /// </summary>
        /// <param name="name">The name to parse</param>
        /// <param name="result">When this method returns, contains an object of type AircraftConfigSimType whose value is represented by name if the parse operation succeeds.
        /// If the parse operation fails, contains the default value of the underlying
        /// type of AircraftConfigSimType.  This parameter is passed uninitialized.</param>
        /// <param name="ignoreCase">If true, ignore case; otherwise, regard case.</param>
        /// <param name="allowMatchingMetadataAttribute">Determines whether we check for a matching <c>[Display]</c> or <c>[EnumMember]</c> attribute.</param>
        /// <returns>true if the name parameter was converted successfully; otherwise, false.</returns>
        public static bool TryParse(
            [global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)]
            scoped in System.ReadOnlySpan<char> name,
            out Acars.Models.SimClient.Enums.AircraftConfigSimType result,
            bool ignoreCase,
            bool allowMatchingMetadataAttribute)
        {
            // The same dispatch as the string TryParse, so a span and a string with equal content
            // give equal results.
            if (!ignoreCase)
            {
                return TryParseWithCase(name, out result, allowMatchingMetadataAttribute);
            }

            return TryParseIgnoreCase(name, out result, allowMatchingMetadataAttribute);
        }

        /// <summary>
        /// Span version of the case-insensitive lookup. Its sequential ifs keep the same order and
        /// results as the string switch.
        /// </summary>
        private static bool TryParseIgnoreCase(
            [global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)]
            scoped in System.ReadOnlySpan<char> name,
            out Acars.Models.SimClient.Enums.AircraftConfigSimType result,
            bool allowMatchingMetadataAttribute)
        {
            // A span cannot be null, so unlike the string path there is no null guard. An empty
            // span simply matches nothing.
            if (allowMatchingMetadataAttribute)
            {
                if (name.Equals("msfs", System.StringComparison.OrdinalIgnoreCase))
                {
                    result = Acars.Models.SimClient.Enums.AircraftConfigSimType.MsFs;
                    return true;
                }
                if (name.Equals("xplane", System.StringComparison.OrdinalIgnoreCase))
                {
                    result = Acars.Models.SimClient.Enums.AircraftConfigSimType.XPlane;
                    return true;
                }
                if (name.Equals("fsuipc", System.StringComparison.OrdinalIgnoreCase))
                {
                    result = Acars.Models.SimClient.Enums.AircraftConfigSimType.Fsuipc;
                    return true;
                }
                if (name.Equals("msfs20", System.StringComparison.OrdinalIgnoreCase))
                {
                    result = Acars.Models.SimClient.Enums.AircraftConfigSimType.MsFs20;
                    return true;
                }
                if (name.Equals("msfs24", System.StringComparison.OrdinalIgnoreCase))
                {
                    result = Acars.Models.SimClient.Enums.AircraftConfigSimType.MsFs24;
                    return true;
                }
            }

            // The name pass runs whether or not the label pass ran. Because labels and names are
            // equal ignoring case, a name can only be reached here when the flag is off.
            if (name.Equals("MsFs", System.StringComparison.OrdinalIgnoreCase))
            {
                result = Acars.Models.SimClient.Enums.AircraftConfigSimType.MsFs;
                return true;
            }
            if (name.Equals("XPlane", System.StringComparison.OrdinalIgnoreCase))
            {
                result = Acars.Models.SimClient.Enums.AircraftConfigSimType.XPlane;
                return true;
            }
            if (name.Equals("Fsuipc", System.StringComparison.OrdinalIgnoreCase))
            {
                result = Acars.Models.SimClient.Enums.AircraftConfigSimType.Fsuipc;
                return true;
            }
            if (name.Equals("MsFs20", System.StringComparison.OrdinalIgnoreCase))
            {
                result = Acars.Models.SimClient.Enums.AircraftConfigSimType.MsFs20;
                return true;
            }
            if (name.Equals("MsFs24", System.StringComparison.OrdinalIgnoreCase))
            {
                result = Acars.Models.SimClient.Enums.AircraftConfigSimType.MsFs24;
                return true;
            }

            
            // The span overload keeps the same rule: a number in the text is cast straight to the
            // enum with no check against the named members. An empty span fails every comparison
            // above and also fails here, so the method returns false.
            if (int.TryParse(name, out var underlyingValue))
            {
                result = (Acars.Models.SimClient.Enums.AircraftConfigSimType)underlyingValue;
                return true;
            }

            // The span overload reports failure the same way: zero value plus false.
            result = default;
            return false;
        }

        /// <summary>
        /// Span version of the case-sensitive lookup, with the same pass order as the string
        /// overload.
        /// </summary>
        private static bool TryParseWithCase(
            [global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)]
            scoped in System.ReadOnlySpan<char> name,
            out Acars.Models.SimClient.Enums.AircraftConfigSimType result,
            bool allowMatchingMetadataAttribute)
        {
            // The case-sensitive label pass makes "msfs" parse only when the flag is set. "MsFs"
            // is matched by the name pass below in either case.
            if (allowMatchingMetadataAttribute)
            {
                if (name.Equals("msfs", System.StringComparison.Ordinal))
                {
                    result = Acars.Models.SimClient.Enums.AircraftConfigSimType.MsFs;
                    return true;
                }
                if (name.Equals("xplane", System.StringComparison.Ordinal))
                {
                    result = Acars.Models.SimClient.Enums.AircraftConfigSimType.XPlane;
                    return true;
                }
                if (name.Equals("fsuipc", System.StringComparison.Ordinal))
                {
                    result = Acars.Models.SimClient.Enums.AircraftConfigSimType.Fsuipc;
                    return true;
                }
                if (name.Equals("msfs20", System.StringComparison.Ordinal))
                {
                    result = Acars.Models.SimClient.Enums.AircraftConfigSimType.MsFs20;
                    return true;
                }
                if (name.Equals("msfs24", System.StringComparison.Ordinal))
                {
                    result = Acars.Models.SimClient.Enums.AircraftConfigSimType.MsFs24;
                    return true;
                }
            }

            // Exact ordinal match on member names; digits fall through to the numeric parse.
            if (name.Equals("MsFs", System.StringComparison.Ordinal))
            {
                result = Acars.Models.SimClient.Enums.AircraftConfigSimType.MsFs;
                return true;
            }
            if (name.Equals("XPlane", System.StringComparison.Ordinal))
            {
                result = Acars.Models.SimClient.Enums.AircraftConfigSimType.XPlane;
                return true;
            }
            if (name.Equals("Fsuipc", System.StringComparison.Ordinal))
            {
                result = Acars.Models.SimClient.Enums.AircraftConfigSimType.Fsuipc;
                return true;
            }
            if (name.Equals("MsFs20", System.StringComparison.Ordinal))
            {
                result = Acars.Models.SimClient.Enums.AircraftConfigSimType.MsFs20;
                return true;
            }
            if (name.Equals("MsFs24", System.StringComparison.Ordinal))
            {
                result = Acars.Models.SimClient.Enums.AircraftConfigSimType.MsFs24;
                return true;
            }

            
            // Case-sensitive span parse ends on the same unchecked numeric cast. "7" therefore
            // succeeds even if no member is numbered 7.
            if (int.TryParse(name, out var underlyingValue))
            {
                result = (Acars.Models.SimClient.Enums.AircraftConfigSimType)underlyingValue;
                return true;
            }

            // Zero value plus false, matching the string overload.
            result = default;
            return false;
        }
    }
}
