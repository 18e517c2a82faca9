#pragma warning disable CS0612
using System;

namespace Acars.Models.Enums
{
    /// <summary>
    /// Provides extension methods for the <see cref = "SelectedTab"/> enum
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("NetEscapades.EnumGenerators", "1.0.0-beta09")]
    public static class SelectedTabExtensions
    {
        /// <summary>
        /// Gets the number of items in the <see cref = "SelectedTab"/> enum.
        /// </summary>
        public const int Length = 11;

        /// <summary>
        /// Returns the string representation of the <see cref = "SelectedTab"/> value.
        /// </summary>
        /// <remarks>
        /// If the value is a valid, named value, the value returned will be from the <see cref = "SelectedTab"/> attributes,
        /// or else the default name <see href = "https://learn.microsoft.com/en-us/dotnet/api/system.enum.tostring#system-enum-tostring" />.
        /// </remarks>
        /// <param name="value">The value whose name is required.</param>
        public static string ToStringFast(this SelectedTab value)
            => value switch
            {
                SelectedTab.None => nameof(SelectedTab.None),
                SelectedTab.Dashboard => "Dashboard",
                SelectedTab.FlightForm => "New Flight",
                SelectedTab.Search => "Flight Search",
                SelectedTab.Briefing => nameof(SelectedTab.Briefing),
                SelectedTab.Map => nameof(SelectedTab.Map),
                SelectedTab.Messages => nameof(SelectedTab.Messages),
                SelectedTab.Summary => nameof(SelectedTab.Summary),
                SelectedTab.Settings => nameof(SelectedTab.Settings),
                SelectedTab.ActionButton => "Action Button",
                SelectedTab.User => nameof(SelectedTab.User),
                _ => value.ToString(),
            };

        /// <summary>
        /// Indicates whether the value has a defined name.
        /// </summary>
        /// <remarks>
        /// Returns <c>false</c> if the current value is combination of multiple named values.
        /// </remarks>
        /// <param name="value">The value whose name is required.</param>
        public static bool IsDefined(SelectedTab value)
            => value switch
            {
                SelectedTab.None => true,
                SelectedTab.Dashboard => true,
                SelectedTab.FlightForm => true,
                SelectedTab.Search => true,
                SelectedTab.Briefing => true,
                SelectedTab.Map => true,
                SelectedTab.Messages => true,
                SelectedTab.Summary => true,
                SelectedTab.Settings => true,
                SelectedTab.ActionButton => true,
                SelectedTab.User => true,
                _ => false,
            };

        /// <summary>Indicates whether a constant with the specified name exists in the enumeration.</summary>
        /// <param name = "name">A string containing the name of an enumerated constant.</param>
        public static bool IsDefined(string name)
            => IsDefined(name, false);

        /// <summary>Indicates whether a constant with the specified name exists in the enumeration.</summary>
        /// <param name = "name">A string containing the name of an enumerated constant.</param>
        /// <param name = "allowMatchingMetadataAttribute">Whether to allow case-insensitive matching of the backing value or the
        /// <see cref="T:System.Runtime.Serialization.EnumMemberAttribute"/>,
        /// <see cref="T:System.ComponentModel.DataAnnotations.DisplayAttribute"/>,
        /// <see cref="T:System.ComponentModel.DescriptionAttribute"/> or <see cref="T:System.ComponentModel.DataAnnotations.DisplayAttribute"/></param>
        /// <returns>True if the enum value if defined</returns>
        public static bool IsDefined(string name, bool allowMatchingMetadataAttribute)
        {
            var hasMatch = false;
            if (allowMatchingMetadataAttribute)
            {
                hasMatch = name switch
                {
                    "Dashboard" => true,
                    "New Flight" => true,
                    "Flight Search" => true,
                    "Briefing" => true,
                    "Map" => true,
                    "Messages" => true,
                    "Summary" => true,
                    "Settings" => true,
                    "Action Button" => true,
                    "User" => true,
                    _ => false,
                };
            }
            if (hasMatch)
            {
                return true;
            }
            return name switch
            {
                "None" => true,
                "Dashboard" => true,
                "FlightForm" => true,
                "Search" => true,
                "Briefing" => true,
                "Map" => true,
                "Messages" => true,
                "Summary" => true,
                "Settings" => true,
                "ActionButton" => true,
                "User" => true,
                _ => false,
            };
        }

        /// <summary>Indicates whether a constant with the specified name exists in the enumeration.</summary>
        /// <param name = "name">A string containing the name of an enumerated constant.</param>

        public static bool IsDefined(in ReadOnlySpan<char> name)
            => IsDefined(name, false);

        /// <summary>Indicates whether a constant with the specified name exists in the enumeration.</summary>
        /// <param name = "name">A string containing the name of an enumerated constant.</param>
        /// <param name = "allowMatchingMetadataAttribute">Whether to allow case-insensitive matching of the backing value or the
        /// <see cref="T:System.Runtime.Serialization.EnumMemberAttribute"/>,
        /// <see cref="T:System.ComponentModel.DataAnnotations.DisplayAttribute"/>,
        /// <see cref="T:System.ComponentModel.DescriptionAttribute"/> or <see cref="T:System.ComponentModel.DataAnnotations.DisplayAttribute"/></param>
        /// <returns>True if the enum value if defined</returns>
        public static bool IsDefined(in ReadOnlySpan<char> name, bool allowMatchingMetadataAttribute)
        {
            var hasMatch = false;
            if (allowMatchingMetadataAttribute)
            {
                hasMatch = name switch
                {
                    _ when name.Equals("Dashboard".AsSpan(), StringComparison.Ordinal) => true,
                    _ when name.Equals("New Flight".AsSpan(), StringComparison.Ordinal) => true,
                    _ when name.Equals("Flight Search".AsSpan(), StringComparison.Ordinal) => true,
                    _ when name.Equals("Briefing".AsSpan(), StringComparison.Ordinal) => true,
                    _ when name.Equals("Map".AsSpan(), StringComparison.Ordinal) => true,
                    _ when name.Equals("Messages".AsSpan(), StringComparison.Ordinal) => true,
                    _ when name.Equals("Summary".AsSpan(), StringComparison.Ordinal) => true,
                    _ when name.Equals("Settings".AsSpan(), StringComparison.Ordinal) => true,
                    _ when name.Equals("Action Button".AsSpan(), StringComparison.Ordinal) => true,
                    _ when name.Equals("User".AsSpan(), StringComparison.Ordinal) => true,
                    _ => false,
                };
            }
            if (hasMatch)
            {
                return true;
            }
            return name switch
            {
                _ when name.Equals("None".AsSpan(), StringComparison.Ordinal) => true,
                _ when name.Equals("Dashboard".AsSpan(), StringComparison.Ordinal) => true,
                _ when name.Equals("FlightForm".AsSpan(), StringComparison.Ordinal) => true,
                _ when name.Equals("Search".AsSpan(), StringComparison.Ordinal) => true,
                _ when name.Equals("Briefing".AsSpan(), StringComparison.Ordinal) => true,
                _ when name.Equals("Map".AsSpan(), StringComparison.Ordinal) => true,
                _ when name.Equals("Messages".AsSpan(), StringComparison.Ordinal) => true,
                _ when name.Equals("Summary".AsSpan(), StringComparison.Ordinal) => true,
                _ when name.Equals("Settings".AsSpan(), StringComparison.Ordinal) => true,
                _ when name.Equals("ActionButton".AsSpan(), StringComparison.Ordinal) => true,
                _ when name.Equals("User".AsSpan(), StringComparison.Ordinal) => true,
                _ => false,
            };
        }

        /// <summary>
        /// Retrieves the value of the named constant in <see cref = "SelectedTab"/>,
        /// based on the input string name.
        /// </summary>
        /// <param name = "name">A value that may be a string representation for the named constant.</param>
        public static SelectedTab Parse([global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] string name)
        {
            return TryParse(name, out SelectedTab value, false, false) ? value : ThrowValueNotFound(name);
        }

        /// <summary>Converts the string representation of the name or numeric value of one or more enumerated contacts to an equivalent enum object.</summary>
        /// <param name = "name">A string containing the name of an enumerated constant to converted.</param>
        /// <param name = "ignoreCase">Indicates whether the operation is case-insensitive.</param>
        public static SelectedTab Parse([global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] string name, bool ignoreCase)
        {
            return TryParse(name, out SelectedTab value, ignoreCase, false) ? value : ThrowValueNotFound(name);
        }

        /// <summary>Converts the string representation of the name or numeric value of one or more enumerated contacts to an equivalent enum object.</summary>
        /// <param name = "name">A string containing the name of an enumerated constant to converted.</param>
        /// <param name = "ignoreCase"> Indicates whether the operation is case-insensitive.</param>
        /// <param name = "allowMatchingMetadataAttribute">Whether to allow case-insensitive matching of the backing value or the <see cref="T:System.Runtime.Serialization.EnumMemberAttribute"/></param>
        public static SelectedTab Parse([global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] string name, bool ignoreCase, bool allowMatchingMetadataAttribute)
        {
            return TryParse(name, out SelectedTab value, ignoreCase, allowMatchingMetadataAttribute) ? value : ThrowValueNotFound(name);
        }

        [global::System.Diagnostics.CodeAnalysis.DoesNotReturn]
        private static SelectedTab ThrowValueNotFound(string name)
        {
            throw new ArgumentException($"Requested value '{name}' was not found.");
        }

        /// <summary>
        /// Retrieves the value of the named constant in <see cref = "SelectedTab"/>,
        /// based on the input string name.
        /// </summary>
        /// <param name = "name">The case-sensitive string representation of the enum name.</param>
        /// <param name = "value">
        /// When this method returns, contains an object of type <see cref = "SelectedTab"/>
        /// whose value is represented by <paramref name = "name"/>.
        /// </param>
        public static bool TryParse([global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] string name, out SelectedTab value)
        {
            return TryParse(name, out value, false, false);
        }

        /// <summary>Converts the string representation of the name or numeric value of one or more enumerated contacts to an equivalent enum object.</summary>
        /// <param name = "name">A string containing the name of an enumerated constant to converted.</param>
        /// <param name = "ignoreCase"> Indicates whether the operation is case-insensitive.</param>
        /// <param name = "value">
        /// When this method returns, contains an object of type <see cref = "SelectedTab"/>
        /// whose value is represented by <paramref name = "name"/>.
        /// </param>
        public static bool TryParse([global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] string name, out SelectedTab value, bool ignoreCase)
        {
            return TryParse(name, out value, ignoreCase, false);
        }

        /// <summary>Converts the string representation of the name or numeric value of one or more enumerated contacts to an equivalent enum object.</summary>
        /// <param name = "name">A string containing the name of an enumerated constant to converted.</param>
        /// <param name = "ignoreCase"> Indicates whether the operation is case-insensitive.</param>
        /// <param name = "value">
        /// When this method returns, contains an object of type <see cref = "SelectedTab"/>
        /// whose value is represented by <paramref name = "name"/>.
        /// </param>
        /// <param name = "allowMatchingMetadataAttribute">Whether to allow case-insensitive matching of the backing value or the <see cref="T:System.Runtime.Serialization.EnumMemberAttribute"/></param>
        public static bool TryParse([global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] string name, out SelectedTab value, bool ignoreCase, bool allowMatchingMetadataAttribute)
        {
            if (!ignoreCase)
            {
                return TryParseWithCase(name, out value, allowMatchingMetadataAttribute);
            }
            return TryParseIgnoreCase(name, out value, allowMatchingMetadataAttribute);
        }

        private static bool TryParseIgnoreCase([global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] string name, out SelectedTab value, bool allowMatchingMetadataAttribute)
        {
            if (allowMatchingMetadataAttribute)
            {
                switch (name)
                {
                    case string _ when name.Equals("Dashboard", StringComparison.OrdinalIgnoreCase):
                        value = SelectedTab.Dashboard;
                        return true;
                    case string _ when name.Equals("New Flight", StringComparison.OrdinalIgnoreCase):
                        value = SelectedTab.FlightForm;
                        return true;
                    case string _ when name.Equals("Flight Search", StringComparison.OrdinalIgnoreCase):
                        value = SelectedTab.Search;
                        return true;
                    case string _ when name.Equals("Briefing", StringComparison.OrdinalIgnoreCase):
                        value = SelectedTab.Briefing;
                        return true;
                    case string _ when name.Equals("Map", StringComparison.OrdinalIgnoreCase):
                        value = SelectedTab.Map;
                        return true;
                    case string _ when name.Equals("Messages", StringComparison.OrdinalIgnoreCase):
                        value = SelectedTab.Messages;
                        return true;
                    case string _ when name.Equals("Summary", StringComparison.OrdinalIgnoreCase):
                        value = SelectedTab.Summary;
                        return true;
                    case string _ when name.Equals("Settings", StringComparison.OrdinalIgnoreCase):
                        value = SelectedTab.Settings;
                        return true;
                    case string _ when name.Equals("Action Button", StringComparison.OrdinalIgnoreCase):
                        value = SelectedTab.ActionButton;
                        return true;
                    case string _ when name.Equals("User", StringComparison.OrdinalIgnoreCase):
                        value = SelectedTab.User;
                        return true;
                }
            }
            switch (name)
            {
                case string _ when name.Equals("None", StringComparison.OrdinalIgnoreCase):
                    value = SelectedTab.None;
                    return true;
                case string _ when name.Equals("Dashboard", StringComparison.OrdinalIgnoreCase):
                    value = SelectedTab.Dashboard;
                    return true;
                case string _ when name.Equals("FlightForm", StringComparison.OrdinalIgnoreCase):
                    value = SelectedTab.FlightForm;
                    return true;
                case string _ when name.Equals("Search", StringComparison.OrdinalIgnoreCase):
                    value = SelectedTab.Search;
                    return true;
                case string _ when name.Equals("Briefing", StringComparison.OrdinalIgnoreCase):
                    value = SelectedTab.Briefing;
                    return true;
                case string _ when name.Equals("Map", StringComparison.OrdinalIgnoreCase):
                    value = SelectedTab.Map;
                    return true;
                case string _ when name.Equals("Messages", StringComparison.OrdinalIgnoreCase):
                    value = SelectedTab.Messages;
                    return true;
                case string _ when name.Equals("Summary", StringComparison.OrdinalIgnoreCase):
                    value = SelectedTab.Summary;
                    return true;
                case string _ when name.Equals("Settings", StringComparison.OrdinalIgnoreCase):
                    value = SelectedTab.Settings;
                    return true;
                case string _ when name.Equals("ActionButton", StringComparison.OrdinalIgnoreCase):
                    value = SelectedTab.ActionButton;
                    return true;
                case string _ when name.Equals("User", StringComparison.OrdinalIgnoreCase):
                    value = SelectedTab.User;
                    return true;
                default:
                    // This should be validated by the generator project, so we don't need to throw on the fall through.
                    if (int.TryParse(name, out var result))
                    {
                        value = (SelectedTab)result;
                        return true;
                    }
                    break;
            }
            value = SelectedTab.None;
            return false;
        }

        private static bool TryParseWithCase([global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] string name, out SelectedTab value, bool allowMatchingMetadataAttribute)
        {
            if (allowMatchingMetadataAttribute)
            {
                switch (name)
                {
                    case "Dashboard":
                        value = SelectedTab.Dashboard;
                        return true;
                    case "New Flight":
                        value = SelectedTab.FlightForm;
                        return true;
                    case "Flight Search":
                        value = SelectedTab.Search;
                        return true;
                    case "Briefing":
                        value = SelectedTab.Briefing;
                        return true;
                    case "Map":
                        value = SelectedTab.Map;
                        return true;
                    case "Messages":
                        value = SelectedTab.Messages;
                        return true;
                    case "Summary":
                        value = SelectedTab.Summary;
                        return true;
                    case "Settings":
                        value = SelectedTab.Settings;
                        return true;
                    case "Action Button":
                        value = SelectedTab.ActionButton;
                        return true;
                    case "User":
                        value = SelectedTab.User;
                        return true;
                }
            }
            switch (name)
            {
                case "None":
                    value = SelectedTab.None;
                    return true;
                case "Dashboard":
                    value = SelectedTab.Dashboard;
                    return true;
                case "FlightForm":
                    value = SelectedTab.FlightForm;
                    return true;
                case "Search":
                    value = SelectedTab.Search;
                    return true;
                case "Briefing":
                    value = SelectedTab.Briefing;
                    return true;
                case "Map":
                    value = SelectedTab.Map;
                    return true;
                case "Messages":
                    value = SelectedTab.Messages;
                    return true;
                case "Summary":
                    value = SelectedTab.Summary;
                    return true;
                case "Settings":
                    value = SelectedTab.Settings;
                    return true;
                case "ActionButton":
                    value = SelectedTab.ActionButton;
                    return true;
                case "User":
                    value = SelectedTab.User;
                    return true;
                default:
                    // This should be validated by the generator project, so we don't need to throw on the fall through.
                    if (int.TryParse(name, out var result))
                    {
                        value = (SelectedTab)result;
                        return true;
                    }
                    break;
            }
            value = SelectedTab.None;
            return false;
        }

        /// <summary>
        /// Retrieves the value of the named constant in <see cref = "SelectedTab"/>,
        /// based on the input string name.
        /// </summary>
        /// <param name = "name">A value that may be a string representation for the named constant.</param>

        public static SelectedTab Parse([global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] in ReadOnlySpan<char> name)
        {
            return TryParse(name, out SelectedTab value, false, false) ? value : ThrowValueNotFound(name.ToString());
        }

        /// <summary>Converts the string representation of the name or numeric value of one or more enumerated contacts to an equivalent enum object.</summary>
        /// <param name = "name">A string containing the name of an enumerated constant to converted.</param>
        /// <param name = "ignoreCase">Indicates whether the operation is case-insensitive.</param>

        public static SelectedTab Parse([global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] in ReadOnlySpan<char> name, bool ignoreCase)
        {
            return TryParse(name, out SelectedTab value, ignoreCase, false) ? value : ThrowValueNotFound(name.ToString());
        }

        /// <summary>Converts the string representation of the name or numeric value of one or more enumerated contacts to an equivalent enum object.</summary>
        /// <param name = "name">A string containing the name of an enumerated constant to converted.</param>
        /// <param name = "ignoreCase"> Indicates whether the operation is case-insensitive.</param>
        /// <param name = "allowMatchingMetadataAttribute">Whether to allow case-insensitive matching of the backing value or the <see cref="T:System.Runtime.Serialization.EnumMemberAttribute"/></param>

        public static SelectedTab Parse([global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] in ReadOnlySpan<char> name, bool ignoreCase, bool allowMatchingMetadataAttribute)
        {
            return TryParse(name, out SelectedTab value, ignoreCase, allowMatchingMetadataAttribute) ? value : ThrowValueNotFound(name.ToString());
        }

        /// <summary>
        /// Retrieves the value of the named constant in <see cref = "SelectedTab"/>,
        /// based on the input string name.
        /// </summary>
        /// <param name = "name">The case-sensitive string representation of the enum name.</param>
        /// <param name = "value">
        /// When this method returns, contains an object of type <see cref = "SelectedTab"/>
        /// whose value is represented by <paramref name = "name"/>.
        /// </param>

        public static bool TryParse([global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] in ReadOnlySpan<char> name, out SelectedTab value)
        {
            return TryParse(name, out value, false, false);
        }

        /// <summary>Converts the string representation of the name or numeric value of one or more enumerated contacts to an equivalent enum object.</summary>
        /// <param name = "name">A string containing the name of an enumerated constant to converted.</param>
        /// <param name = "ignoreCase"> Indicates whether the operation is case-insensitive.</param>
        /// <param name = "value">
        /// When this method returns, contains an object of type <see cref = "SelectedTab"/>
        /// whose value is represented by <paramref name = "name"/>.
        /// </param>

        public static bool TryParse([global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] in ReadOnlySpan<char> name, out SelectedTab value, bool ignoreCase)
        {
            return TryParse(name, out value, ignoreCase, false);
        }

        /// <summary>Converts the string representation of the name or numeric value of one or more enumerated contacts to an equivalent enum object.</summary>
        /// <param name = "name">A string containing the name of an enumerated constant to converted.</param>
        /// <param name = "ignoreCase"> Indicates whether the operation is case-insensitive.</param>
        /// <param name = "result">
        /// When this method returns, contains an object of type <see cref = "SelectedTab"/>
        /// whose value is represented by <paramref name = "name"/>.
        /// </param>
        /// <param name = "allowMatchingMetadataAttribute">Whether to allow case-insensitive matching of the backing value or the <see cref="T:System.Runtime.Serialization.EnumMemberAttribute"/></param>

        public static bool TryParse([global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] in ReadOnlySpan<char> name, out SelectedTab result, bool ignoreCase, bool allowMatchingMetadataAttribute)
        {
            if (!ignoreCase)
            {
                return TryParseWithCase(name, out result, allowMatchingMetadataAttribute);
            }
            return TryParseIgnoreCase(name, out result, allowMatchingMetadataAttribute);
        }

        private static bool TryParseIgnoreCase([global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] in ReadOnlySpan<char> name, out SelectedTab result, bool allowMatchingMetadataAttribute)
        {
            if (allowMatchingMetadataAttribute)
            {
                switch (name)
                {
                    case var _ when name.Equals("Dashboard".AsSpan(), StringComparison.OrdinalIgnoreCase):
                        result = SelectedTab.Dashboard;
                        return true;
                    case var _ when name.Equals("New Flight".AsSpan(), StringComparison.OrdinalIgnoreCase):
                        result = SelectedTab.FlightForm;
                        return true;
                    case var _ when name.Equals("Flight Search".AsSpan(), StringComparison.OrdinalIgnoreCase):
                        result = SelectedTab.Search;
                        return true;
                    case var _ when name.Equals("Briefing".AsSpan(), StringComparison.OrdinalIgnoreCase):
                        result = SelectedTab.Briefing;
                        return true;
                    case var _ when name.Equals("Map".AsSpan(), StringComparison.OrdinalIgnoreCase):
                        result = SelectedTab.Map;
                        return true;
                    case var _ when name.Equals("Messages".AsSpan(), StringComparison.OrdinalIgnoreCase):
                        result = SelectedTab.Messages;
                        return true;
                    case var _ when name.Equals("Summary".AsSpan(), StringComparison.OrdinalIgnoreCase):
                        result = SelectedTab.Summary;
                        return true;
                    case var _ when name.Equals("Settings".AsSpan(), StringComparison.OrdinalIgnoreCase):
                        result = SelectedTab.Settings;
                        return true;
                    case var _ when name.Equals("Action Button".AsSpan(), StringComparison.OrdinalIgnoreCase):
                        result = SelectedTab.ActionButton;
                        return true;
                    case var _ when name.Equals("User".AsSpan(), StringComparison.OrdinalIgnoreCase):
                        result = SelectedTab.User;
                        return true;
                }
            }
            switch (name)
            {
                case var _ when name.Equals("None".AsSpan(), StringComparison.OrdinalIgnoreCase):
                    result = SelectedTab.None;
                    return true;
                case var _ when name.Equals("Dashboard".AsSpan(), StringComparison.OrdinalIgnoreCase):
                    result = SelectedTab.Dashboard;
                    return true;
                case var _ when name.Equals("FlightForm".AsSpan(), StringComparison.OrdinalIgnoreCase):
                    result = SelectedTab.FlightForm;
                    return true;
                case var _ when name.Equals("Search".AsSpan(), StringComparison.OrdinalIgnoreCase):
                    result = SelectedTab.Search;
                    return true;
                case var _ when name.Equals("Briefing".AsSpan(), StringComparison.OrdinalIgnoreCase):
                    result = SelectedTab.Briefing;
                    return true;
                case var _ when name.Equals("Map".AsSpan(), StringComparison.OrdinalIgnoreCase):
                    result = SelectedTab.Map;
                    return true;
                case var _ when name.Equals("Messages".AsSpan(), StringComparison.OrdinalIgnoreCase):
                    result = SelectedTab.Messages;
                    return true;
                case var _ when name.Equals("Summary".AsSpan(), StringComparison.OrdinalIgnoreCase):
                    result = SelectedTab.Summary;
                    return true;
                case var _ when name.Equals("Settings".AsSpan(), StringComparison.OrdinalIgnoreCase):
                    result = SelectedTab.Settings;
                    return true;
                case var _ when name.Equals("ActionButton".AsSpan(), StringComparison.OrdinalIgnoreCase):
                    result = SelectedTab.ActionButton;
                    return true;
                case var _ when name.Equals("User".AsSpan(), StringComparison.OrdinalIgnoreCase):
                    result = SelectedTab.User;
                    return true;
                default:
                    // This should be validated by the generator project, so we don't need to throw on the fall through.
                    if (int.TryParse(name, out var intResult))
                    {
                        result = (SelectedTab)intResult;
                        return true;
                    }
                    break;
            }
            result = SelectedTab.None;
            return false;
        }

        private static bool TryParseWithCase([global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] in ReadOnlySpan<char> name, out SelectedTab result, bool allowMatchingMetadataAttribute)
        {
            if (allowMatchingMetadataAttribute)
            {
                switch (name)
                {
                    case var _ when name.Equals("Dashboard".AsSpan(), StringComparison.Ordinal):
                        result = SelectedTab.Dashboard;
                        return true;
                    case var _ when name.Equals("New Flight".AsSpan(), StringComparison.Ordinal):
                        result = SelectedTab.FlightForm;
                        return true;
                    case var _ when name.Equals("Flight Search".AsSpan(), StringComparison.Ordinal):
                        result = SelectedTab.Search;
                        return true;
                    case var _ when name.Equals("Briefing".AsSpan(), StringComparison.Ordinal):
                        result = SelectedTab.Briefing;
                        return true;
                    case var _ when name.Equals("Map".AsSpan(), StringComparison.Ordinal):
                        result = SelectedTab.Map;
                        return true;
                    case var _ when name.Equals("Messages".AsSpan(), StringComparison.Ordinal):
                        result = SelectedTab.Messages;
                        return true;
                    case var _ when name.Equals("Summary".AsSpan(), StringComparison.Ordinal):
                        result = SelectedTab.Summary;
                        return true;
                    case var _ when name.Equals("Settings".AsSpan(), StringComparison.Ordinal):
                        result = SelectedTab.Settings;
                        return true;
                    case var _ when name.Equals("Action Button".AsSpan(), StringComparison.Ordinal):
                        result = SelectedTab.ActionButton;
                        return true;
                    case var _ when name.Equals("User".AsSpan(), StringComparison.Ordinal):
                        result = SelectedTab.User;
                        return true;
                }
            }
            switch (name)
            {
                case var _ when name.Equals("None".AsSpan(), StringComparison.Ordinal):
                    result = SelectedTab.None;
                    return true;
                case var _ when name.Equals("Dashboard".AsSpan(), StringComparison.Ordinal):
                    result = SelectedTab.Dashboard;
                    return true;
                case var _ when name.Equals("FlightForm".AsSpan(), StringComparison.Ordinal):
                    result = SelectedTab.FlightForm;
                    return true;
                case var _ when name.Equals("Search".AsSpan(), StringComparison.Ordinal):
                    result = SelectedTab.Search;
                    return true;
                case var _ when name.Equals("Briefing".AsSpan(), StringComparison.Ordinal):
                    result = SelectedTab.Briefing;
                    return true;
                case var _ when name.Equals("Map".AsSpan(), StringComparison.Ordinal):
                    result = SelectedTab.Map;
                    return true;
                case var _ when name.Equals("Messages".AsSpan(), StringComparison.Ordinal):
                    result = SelectedTab.Messages;
                    return true;
                case var _ when name.Equals("Summary".AsSpan(), StringComparison.Ordinal):
                    result = SelectedTab.Summary;
                    return true;
                case var _ when name.Equals("Settings".AsSpan(), StringComparison.Ordinal):
                    result = SelectedTab.Settings;
                    return true;
                case var _ when name.Equals("ActionButton".AsSpan(), StringComparison.Ordinal):
                    result = SelectedTab.ActionButton;
                    return true;
                case var _ when name.Equals("User".AsSpan(), StringComparison.Ordinal):
                    result = SelectedTab.User;
                    return true;
                default:
                    // This should be validated by the generator project, so we don't need to throw on the fall through.
                    if (int.TryParse(name, out var intResult))
                    {
                        result = (SelectedTab)intResult;
                        return true;
                    }
                    break;
            }
            result = SelectedTab.None;
            return false;
        }

        /// <summary>
        /// Retrieves an array of the values of the constants in <see cref = "SelectedTab"/>.
        /// <remarks>Does not include combination values</remarks>
        /// </summary>
        public static SelectedTab[] GetValues()
        {
            return [
            	SelectedTab.None,
            	SelectedTab.Dashboard,
            	SelectedTab.FlightForm,
            	SelectedTab.Search,
            	SelectedTab.Briefing,
            	SelectedTab.Map,
            	SelectedTab.Messages,
            	SelectedTab.Summary,
            	SelectedTab.Settings,
            	SelectedTab.ActionButton,
            	SelectedTab.User,
            ];
        }

        /// <summary>
        /// Retrieves an array of the names of the constants in <see cref = "SelectedTab"/>.
        /// <remarks>Does not include combination values</remarks>
        /// </summary>
        public static string[] GetNames()
        {
            return [
            	"None",
            	"Dashboard",
            	"FlightForm",
            	"Search",
            	"Briefing",
            	"Map",
            	"Messages",
            	"Summary",
            	"Settings",
            	"ActionButton",
            	"User",
            ];
        }
    }
}
#pragma warning restore CS0612
