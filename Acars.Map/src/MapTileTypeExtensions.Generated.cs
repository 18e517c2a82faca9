using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace Acars.Map
{
    [GeneratedCode("NetEscapades.EnumGenerators", "1.0.0-beta09")]
    public static class MapTileTypeExtensions
    {
        /// <summary>
        /// The number of values in this enum
        /// </summary>
        public const int Length = 5;

        /// <summary>
        /// Returns the string representation of the MapTileType value.
        /// </summary>
        /// <remarks>
        /// This method does does not consider any [EnumMember] attributes that might be present, and will be faster
        /// than all other approaches (including Enum.ToString()).
        /// </remarks>
        /// <param name="value">The value to convert to a string.</param>
        /// <returns>The string representation of the enum.</returns>
        public static string ToStringFast(this MapTileType value) =>
            value switch
            {
                MapTileType.TelsaTraLight => nameof(MapTileType.TelsaTraLight),
                MapTileType.OpenStreetMap => nameof(MapTileType.OpenStreetMap),
                MapTileType.TelsaTraDark => nameof(MapTileType.TelsaTraDark),
                MapTileType.FlightAware => nameof(MapTileType.FlightAware),
                MapTileType.ESRIWorldImagery => "ESRI World Imagery",
                _ => value.ToString(),
            };

        /// <summary>
        /// Determines whether the value is a defined value of MapTileType.
        /// </summary>
        /// <remarks>
        /// This method will only return true for defined, single, named values.
        /// </remarks>
        /// <param name="value">The value to check.</param>
        /// <returns>True if the value is a named value, otherwise false.</returns>
        public static bool IsDefined(MapTileType value) =>
            value switch
            {
                MapTileType.TelsaTraLight => true,
                MapTileType.OpenStreetMap => true,
                MapTileType.TelsaTraDark => true,
                MapTileType.FlightAware => true,
                MapTileType.ESRIWorldImagery => true,
                _ => false,
            };
        public static bool IsDefined(string name)
            => IsDefined(name, allowMatchingMetadataAttribute:false);

        public static bool IsDefined(string name, bool allowMatchingMetadataAttribute)
        {
            var isDefined = false;
            if (allowMatchingMetadataAttribute)
            {
                isDefined = name switch
                {
                    nameof(MapTileType.TelsaTraLight) => true,
                    nameof(MapTileType.OpenStreetMap) => true,
                    nameof(MapTileType.TelsaTraDark) => true,
                    nameof(MapTileType.FlightAware) => true,
                    "ESRI World Imagery" => true,
                    _ => false,
                };
            }

            if (isDefined)
            {
                return true;
            }

            return name switch
            {
                nameof(MapTileType.TelsaTraLight) => true,
                nameof(MapTileType.OpenStreetMap) => true,
                nameof(MapTileType.TelsaTraDark) => true,
                nameof(MapTileType.FlightAware) => true,
                nameof(MapTileType.ESRIWorldImagery) => true,
                _ => false,
            };
        }

        public static bool IsDefined(in System.ReadOnlySpan<char> name)
            => IsDefined(in name, allowMatchingMetadataAttribute:false);

        public static bool IsDefined(in System.ReadOnlySpan<char> name, bool allowMatchingMetadataAttribute)
        {
            var isDefined = false;
            if (allowMatchingMetadataAttribute)
            {
                isDefined = name switch
                {
                    nameof(MapTileType.TelsaTraLight) => true,
                    nameof(MapTileType.OpenStreetMap) => true,
                    nameof(MapTileType.TelsaTraDark) => true,
                    nameof(MapTileType.FlightAware) => true,
                    "ESRI World Imagery" => true,
                    _ => false,
                };
            }

            if (isDefined)
            {
                return true;
            }

            return name switch
            {
                nameof(MapTileType.TelsaTraLight) => true,
                nameof(MapTileType.OpenStreetMap) => true,
                nameof(MapTileType.TelsaTraDark) => true,
                nameof(MapTileType.FlightAware) => true,
                nameof(MapTileType.ESRIWorldImagery) => true,
                _ => false,
            };
        }

        /// <summary>
        /// Retrieves an array of the values of the constants in a specified enumeration.
        /// </summary>
        /// <remarks>
        /// This method does not consider any [EnumMember] attributes that might be present, and does not take any
        /// precautions for cloning the array, so could mutate state if modified directly
        /// </remarks>
        /// <returns>An array that contains the values of the constants in enumType.</returns>
        public static MapTileType[] GetValues() =>
            new MapTileType[]
            {
                MapTileType.TelsaTraLight,
                MapTileType.OpenStreetMap,
                MapTileType.TelsaTraDark,
                MapTileType.FlightAware,
                MapTileType.ESRIWorldImagery,
            };

        /// <summary>
        /// Gets the value of the specified enum <paramref name="name"/>, using
        /// <see cref="StringComparison.Ordinal"/>.
        /// To opt-out of this behaviour use <see cref="Parse(string,bool)"/> or
        /// <see cref="TryParse(string,out Acars.Map.MapTileType,bool)"/>. This method does not take into account
        /// any <see cref="System.Runtime.Serialization.EnumMemberAttribute"/> attributes, and <b>only</b> parses
        /// against the defined values.
        /// </summary>
        /// <param name="name">The name of the enum value.</param>
        /// <returns>The enum corresponding to the <paramref name="name"/>.</returns>
        /// <exception cref="ArgumentException"><paramref name="name"/> does not map to
        /// a value in the enum</exception>
        public static MapTileType Parse([NotNullWhen(true)] string name)
        {
            if (!TryParse(name, out var value, ignoreCase:false, allowMatchingMetadataAttribute:false))
            {
                return ThrowValueNotFound(name);
            }

            return value;
        }

        /// <summary>
        /// Gets the value of the specified enum <paramref name="name"/>, using the specified
        /// <paramref name="ignoreCase"/>.
        /// This method does not take into account any <see cref="System.Runtime.Serialization.EnumMemberAttribute"/>
        /// attributes, and <b>only</b> parses against the defined values.
        /// </summary>
        /// <param name="name">The name of the enum value.</param>
        /// <param name="ignoreCase">
        /// If <c>true</c>, ignores the case of the enum value being parsed.
        /// If <c>false</c>, the name must be an exact case-sensitive match with a defined value.
        /// </param>
        /// <returns>The enum corresponding to the <paramref name="name"/>.</returns>
        /// <exception cref="ArgumentException"><paramref name="name"/> does not map to
        /// a value in the enum</exception>
        public static MapTileType Parse([NotNullWhen(true)] string name, bool ignoreCase)

        {
            if (!TryParse(name, out var value, ignoreCase:ignoreCase, allowMatchingMetadataAttribute:false))
            {
                return ThrowValueNotFound(name);
            }

            return value;
        }

        /// <summary>
        /// Gets the value of the specified enum <paramref name="name"/>, using the specified
        /// <paramref name="ignoreCase"/>, and optionally falling back to
        /// <see cref="System.Runtime.Serialization.EnumMemberAttribute" />
        /// values when parsing.
        /// </summary>
        /// <param name="name">The name of the enum value.</param>
        /// <param name="ignoreCase">
        /// If <c>true</c>, ignores the case of the enum value being parsed.
        /// If <c>false</c>, the name must be an exact case-sensitive match with a defined value.
        /// </param>
        /// <param name="allowMatchingMetadataAttribute">
        /// If <c>true</c>, attempts to find a value with matching <see cref="System.Runtime.Serialization.EnumMemberAttribute"/>
        /// attribute if the enum doesn't match any defined values.
        /// If <c>false</c>, only parses based on defined values.
        /// </param>
        /// <returns>The enum corresponding to the <paramref name="name"/>.</returns>
        /// <exception cref="ArgumentException"><paramref name="name"/> does not map to
        /// a value in the enum</exception>
        public static MapTileType Parse([NotNullWhen(true)] string name, bool ignoreCase, bool allowMatchingMetadataAttribute)
        {
            if (!TryParse(name, out var value, ignoreCase:ignoreCase, allowMatchingMetadataAttribute:allowMatchingMetadataAttribute))
            {
                return ThrowValueNotFound(name);
            }

            return value;
        }

        [DoesNotReturn]
        private static MapTileType ThrowValueNotFound(string name) =>
            throw new ArgumentException($"Requested value '{name}' was not found.");

        /// <summary>
        /// Gets the value of the specified enum <paramref name="name"/>, using
        /// <see cref="StringComparison.Ordinal"/>.
        /// To opt-out of this behaviour use <see cref="Parse(string,bool)"/> or
        /// or <see cref="TryParse(string,out Acars.Map.MapTileType,bool)"/>.
        /// This method does not take into account any
        /// <see cref="System.Runtime.Serialization.EnumMemberAttribute" /> attributes, and <b>only</b>
        /// parses against the defined values.
        /// </summary>
        /// <param name="name">The name of the enum value.</param>
        /// <param name="value">When this method returns successfully, contains the enum value
        /// corresponding to the name.</param>
        /// <returns><c>True</c> if the parsing succeeded, otherwise <c>false</c>.</returns>
        public static bool TryParse([NotNullWhen(true)] string name, out MapTileType value)
            => TryParse(name, out value, ignoreCase:false, allowMatchingMetadataAttribute:false);

        /// <summary>
        /// Gets the value of the specified enum <paramref name="name"/>, using the specified
        /// <paramref name="ignoreCase"/>.
        /// This method does not take into account any <see cref="System.Runtime.Serialization.EnumMemberAttribute" />
        /// attributes, and <b>only</b> parses against the defined values.
        /// </summary>
        /// <param name="name">The name of the enum value.</param>
        /// <param name="ignoreCase">
        /// If <c>true</c>, ignores the case of the enum value being parsed.
        /// If <c>false</c>, the name must be an exact case-sensitive match with a defined value.
        /// </param>
        /// <param name="value">When this method returns successfully, contains the enum value
        /// corresponding to the name.</param>
        /// <returns><c>True</c> if the parsing succeeded, otherwise <c>false</c>.</returns>
        public static bool TryParse([NotNullWhen(true)] string name, out MapTileType value, bool ignoreCase)
            => TryParse(name, out value, ignoreCase, allowMatchingMetadataAttribute:false);

        /// <summary>
        /// Gets the value of the specified enum <paramref name="name"/>, using the specified
        /// <paramref name="ignoreCase"/>, and optionally falling back to
        /// <see cref="System.Runtime.Serialization.EnumMemberAttribute" />
        /// values when parsing.
        /// </summary>
        /// <param name="name">The name of the enum value.</param>
        /// <param name="ignoreCase">
        /// If <c>true</c>, ignores the case of the enum value being parsed.
        /// If <c>false</c>, the name must be an exact case-sensitive match with a defined value.
        /// </param>
        /// <param name="allowMatchingMetadataAttribute">
        /// If <c>true</c>, attempts to find a value with matching <see cref="System.Runtime.Serialization.EnumMemberAttribute"/>
        /// attribute if the enum doesn't match any defined values.
        /// If <c>false</c>, only parses based on defined values.
        /// </param>
        /// <param name="value">When this method returns successfully, contains the enum value
        /// corresponding to the name.</param>
        /// <returns><c>True</c> if the parsing succeeded, otherwise <c>false</c>.</returns>
        public static bool TryParse([NotNullWhen(true)] string name, out MapTileType value, bool ignoreCase, bool allowMatchingMetadataAttribute)
        {
            if (ignoreCase)
            {
                return TryParseIgnoreCase(name, out value, allowMatchingMetadataAttribute);
            }
            
            return TryParseWithCase(name, out value, allowMatchingMetadataAttribute);
        }

        static bool TryParseIgnoreCase([NotNullWhen(true)] string? name, out MapTileType value, bool allowMatchingMetadataAttribute)
        {
            if (name is null)
            {
                value = default;
                return false;
            }

            if (allowMatchingMetadataAttribute)
            {
                switch (name)
                {
                    case var _ when name!.Equals(nameof(MapTileType.TelsaTraLight), StringComparison.OrdinalIgnoreCase):
                        value = MapTileType.TelsaTraLight;
                        return true;
                    case var _ when name!.Equals(nameof(MapTileType.OpenStreetMap), StringComparison.OrdinalIgnoreCase):
                        value = MapTileType.OpenStreetMap;
                        return true;
                    case var _ when name!.Equals(nameof(MapTileType.TelsaTraDark), StringComparison.OrdinalIgnoreCase):
                        value = MapTileType.TelsaTraDark;
                        return true;
                    case var _ when name!.Equals(nameof(MapTileType.FlightAware), StringComparison.OrdinalIgnoreCase):
                        value = MapTileType.FlightAware;
                        return true;
                    case var _ when name!.Equals("ESRI World Imagery", StringComparison.OrdinalIgnoreCase):
                        value = MapTileType.ESRIWorldImagery;
                        return true;
                }
            }
            switch (name)
            {
                case var _ when name!.Equals(nameof(MapTileType.TelsaTraLight), StringComparison.OrdinalIgnoreCase):
                    value = MapTileType.TelsaTraLight;
                    return true;
                case var _ when name!.Equals(nameof(MapTileType.OpenStreetMap), StringComparison.OrdinalIgnoreCase):
                    value = MapTileType.OpenStreetMap;
                    return true;
                case var _ when name!.Equals(nameof(MapTileType.TelsaTraDark), StringComparison.OrdinalIgnoreCase):
                    value = MapTileType.TelsaTraDark;
                    return true;
                case var _ when name!.Equals(nameof(MapTileType.FlightAware), StringComparison.OrdinalIgnoreCase):
                    value = MapTileType.FlightAware;
                    return true;
                case var _ when name!.Equals(nameof(MapTileType.ESRIWorldImagery), StringComparison.OrdinalIgnoreCase):
                    value = MapTileType.ESRIWorldImagery;
                    return true;

                case var _ when int.TryParse(name, out int i):
                    value = (MapTileType)i;
                    return true;
                default:
                    value = default;
                    return false;
            }
        }

        static bool TryParseWithCase([NotNullWhen(true)] string? name, out MapTileType value, bool allowMatchingMetadataAttribute)
        {
            if (allowMatchingMetadataAttribute)
            {
                switch (name)
                {
                    case nameof(MapTileType.TelsaTraLight):
                        value = MapTileType.TelsaTraLight;
                        return true;
                    case nameof(MapTileType.OpenStreetMap):
                        value = MapTileType.OpenStreetMap;
                        return true;
                    case nameof(MapTileType.TelsaTraDark):
                        value = MapTileType.TelsaTraDark;
                        return true;
                    case nameof(MapTileType.FlightAware):
                        value = MapTileType.FlightAware;
                        return true;
                    case "ESRI World Imagery":
                        value = MapTileType.ESRIWorldImagery;
                        return true;
                }
            }
            switch (name)
            {
                case nameof(MapTileType.TelsaTraLight):
                    value = MapTileType.TelsaTraLight;
                    return true;
                case nameof(MapTileType.OpenStreetMap):
                    value = MapTileType.OpenStreetMap;
                    return true;
                case nameof(MapTileType.TelsaTraDark):
                    value = MapTileType.TelsaTraDark;
                    return true;
                case nameof(MapTileType.FlightAware):
                    value = MapTileType.FlightAware;
                    return true;
                case nameof(MapTileType.ESRIWorldImagery):
                    value = MapTileType.ESRIWorldImagery;
                    return true;

                case var _ when int.TryParse(name, out int i):
                    value = (MapTileType)i;
                    return true;
                default:
                    value = default;
                    return false;
            }
        }
        /// <summary>
        /// Gets the value of the specified enum <paramref name="name"/>, using
        /// <see cref="StringComparison.Ordinal"/>. To opt-out of this behaviour use <see cref="Parse(in System.ReadOnlySpan&lt;char&gt;,bool)"/> or
        /// or <see cref="TryParse(in System.ReadOnlySpan&lt;char&gt;,out Acars.Map.MapTileType,bool)"/>.
        /// This method does not take into account any
        /// <see cref="System.Runtime.Serialization.EnumMemberAttribute" /> attributes, and <b>only</b>
        /// parses against the defined values.
        /// </summary>
        /// <param name="name">The name of the enum value.</param>
        /// <returns>The enum corresponding to the <paramref name="name"/>.</returns>
        /// <exception cref="ArgumentException"><paramref name="name"/> does not map to
        /// a value in the enum</exception>
        public static MapTileType Parse([NotNullWhen(true)] in System.ReadOnlySpan<char> name)
        {
            if (!TryParse(name, out var value, ignoreCase:false, allowMatchingMetadataAttribute:false))
            {
                return ThrowValueNotFound(name.ToString());
            }

            return value;
        }

        /// <summary>
        /// Gets the value of the specified enum <paramref name="name"/>, using the specified
        /// <paramref name="ignoreCase"/>.
        /// This method does not take into account any <see cref="System.Runtime.Serialization.EnumMemberAttribute"/>
        /// attributes, and <b>only</b> parses against the defined values.
        /// </summary>
        /// <param name="name">The name of the enum value.</param>
        /// <param name="ignoreCase">
        /// If <c>true</c>, ignores the case of the enum value being parsed.
        /// If <c>false</c>, the name must be an exact case-sensitive match with a defined value.
        /// </param>
        /// <returns>The enum corresponding to the <paramref name="name"/>.</returns>
        /// <exception cref="ArgumentException"><paramref name="name"/> does not map to
        /// a value in the enum</exception>
        public static MapTileType Parse([NotNullWhen(true)] in System.ReadOnlySpan<char> name, bool ignoreCase)
        {
            if (!TryParse(name, out var value, ignoreCase:ignoreCase, allowMatchingMetadataAttribute:false))
            {
                return ThrowValueNotFound(name.ToString());
            }

            return value;
        }

        /// <summary>
        /// Gets the value of the specified enum <paramref name="name"/>, using the specified
        /// <paramref name="ignoreCase"/>, and optionally falling back to
        /// <see cref="System.Runtime.Serialization.EnumMemberAttribute"/>
        /// values when parsing.
        /// </summary>
        /// <param name="name">The name of the enum value.</param>
        /// <param name="ignoreCase">
        /// If <c>true</c>, ignores the case of the enum value being parsed.
        /// If <c>false</c>, the name must be an exact case-sensitive match with a defined value.
        /// </param>
        /// <param name="allowMatchingMetadataAttribute">
        /// If <c>true</c>, attempts to find a value with matching <see cref="System.Runtime.Serialization.EnumMemberAttribute"/>
        /// attribute if the enum doesn't match any defined values.
        /// If <c>false</c>, only parses based on defined values.
        /// </param>
        /// <returns>The enum corresponding to the <paramref name="name"/>.</returns>
        /// <exception cref="ArgumentException"><paramref name="name"/> does not map to
        /// a value in the enum</exception>
        public static MapTileType Parse([NotNullWhen(true)] in System.ReadOnlySpan<char> name, bool ignoreCase, bool allowMatchingMetadataAttribute)
        {
            if (!TryParse(name, out var value, ignoreCase:ignoreCase, allowMatchingMetadataAttribute:allowMatchingMetadataAttribute))
            {
                return ThrowValueNotFound(name.ToString());
            }

            return value;
        }

        /// <summary>
        /// Gets the value of the specified enum <paramref name="name"/>, using
        /// <see cref="StringComparison.Ordinal"/>. To opt-out of this behaviour use <see cref="Parse(in System.ReadOnlySpan&lt;char&gt;,bool)"/> or
        /// or <see cref="TryParse(in System.ReadOnlySpan&lt;char&gt;,out Acars.Map.MapTileType,bool)"/>.
        /// This method does not take into account any
        /// <see cref="System.Runtime.Serialization.EnumMemberAttribute" /> attributes, and <b>only</b>
        /// parses against the defined values.
        /// </summary>
        /// <param name="name">The name of the enum value.</param>
        /// <param name="value">When this method returns successfully, contains the enum value
        /// corresponding to the name.</param>
        /// <returns><c>True</c> if the parsing succeeded, otherwise <c>false</c>.</returns>
        public static bool TryParse([NotNullWhen(true)] in System.ReadOnlySpan<char> name, out MapTileType value)
            => TryParse(name, out value, ignoreCase:false, allowMatchingMetadataAttribute:false);

        /// <summary>
        /// Gets the value of the specified enum <paramref name="name"/>, using the specified
        /// <paramref name="ignoreCase"/>.
        /// This method does not take into account any <see cref="System.Runtime.Serialization.EnumMemberAttribute" />
        /// attributes, and <b>only</b> parses against the defined values.
        /// </summary>
        /// <param name="name">The name of the enum value.</param>
        /// <param name="ignoreCase">
        /// If <c>true</c>, ignores the case of the enum value being parsed.
        /// If <c>false</c>, the name must be an exact case-sensitive match with a defined value.
        /// </param>
        /// <param name="value">When this method returns successfully, contains the enum value
        /// corresponding to the name.</param>
        /// <returns><c>True</c> if the parsing succeeded, otherwise <c>false</c>.</returns>
        public static bool TryParse([NotNullWhen(true)] in System.ReadOnlySpan<char> name, out MapTileType value, bool ignoreCase)
            => TryParse(name, out value, ignoreCase, allowMatchingMetadataAttribute:false);

        /// <summary>
        /// Gets the value of the specified enum <paramref name="name"/>, using the specified
        /// <paramref name="ignoreCase"/>, and optionally falling back to
        /// <see cref="System.Runtime.Serialization.EnumMemberAttribute" />
        /// values when parsing.
        /// </summary>
        /// <param name="name">The name of the enum value.</param>
        /// <param name="ignoreCase">
        /// If <c>true</c>, ignores the case of the enum value being parsed.
        /// If <c>false</c>, the name must be an exact case-sensitive match with a defined value.
        /// </param>
        /// <param name="allowMatchingMetadataAttribute">
        /// If <c>true</c>, attempts to find a value with matching <see cref="System.Runtime.Serialization.EnumMemberAttribute"/>
        /// attribute if the enum doesn't match any defined values.
        /// If <c>false</c>, only parses based on defined values.
        /// </param>
        /// <param name="result">When this method returns successfully, contains the enum value
        /// corresponding to the name.</param>
        /// <returns><c>True</c> if the parsing succeeded, otherwise <c>false</c>.</returns>
        public static bool TryParse([NotNullWhen(true)] in System.ReadOnlySpan<char> name, out MapTileType result, bool ignoreCase, bool allowMatchingMetadataAttribute)
        {
            if (ignoreCase)
            {
                return TryParseIgnoreCase(in name, out result, allowMatchingMetadataAttribute);
            }
            
            return TryParseWithCase(in name, out result, allowMatchingMetadataAttribute);
        }
        
        static bool TryParseIgnoreCase([NotNullWhen(true)] in System.ReadOnlySpan<char> name, out MapTileType result, bool allowMatchingMetadataAttribute)
        {
            if (allowMatchingMetadataAttribute)
            {
                switch (name)
                {
                    case var _ when name.Equals(nameof(MapTileType.TelsaTraLight).AsSpan(), StringComparison.OrdinalIgnoreCase):
                        result = MapTileType.TelsaTraLight;
                        return true;
                    case var _ when name.Equals(nameof(MapTileType.OpenStreetMap).AsSpan(), StringComparison.OrdinalIgnoreCase):
                        result = MapTileType.OpenStreetMap;
                        return true;
                    case var _ when name.Equals(nameof(MapTileType.TelsaTraDark).AsSpan(), StringComparison.OrdinalIgnoreCase):
                        result = MapTileType.TelsaTraDark;
                        return true;
                    case var _ when name.Equals(nameof(MapTileType.FlightAware).AsSpan(), StringComparison.OrdinalIgnoreCase):
                        result = MapTileType.FlightAware;
                        return true;
                    case var _ when name.Equals("ESRI World Imagery".AsSpan(), StringComparison.OrdinalIgnoreCase):
                        result = MapTileType.ESRIWorldImagery;
                        return true;
                }
            }
            switch (name)
            {
                case var _ when name.Equals(nameof(MapTileType.TelsaTraLight).AsSpan(), StringComparison.OrdinalIgnoreCase):
                    result = MapTileType.TelsaTraLight;
                    return true;
                case var _ when name.Equals(nameof(MapTileType.OpenStreetMap).AsSpan(), StringComparison.OrdinalIgnoreCase):
                    result = MapTileType.OpenStreetMap;
                    return true;
                case var _ when name.Equals(nameof(MapTileType.TelsaTraDark).AsSpan(), StringComparison.OrdinalIgnoreCase):
                    result = MapTileType.TelsaTraDark;
                    return true;
                case var _ when name.Equals(nameof(MapTileType.FlightAware).AsSpan(), StringComparison.OrdinalIgnoreCase):
                    result = MapTileType.FlightAware;
                    return true;
                case var _ when name.Equals(nameof(MapTileType.ESRIWorldImagery).AsSpan(), StringComparison.OrdinalIgnoreCase):
                    result = MapTileType.ESRIWorldImagery;
                    return true;

                case var _ when int.TryParse(name, out int i):
                    result = (MapTileType)i;
                    return true;
                default:
                    result = default;
                    return false;
            }
        }
        

        static bool TryParseWithCase([NotNullWhen(true)] in System.ReadOnlySpan<char> name, out MapTileType result, bool allowMatchingMetadataAttribute)
        {
            if (allowMatchingMetadataAttribute)
            {
                switch (name)
                {
                    case var _ when name.Equals(nameof(MapTileType.TelsaTraLight).AsSpan(), StringComparison.Ordinal):
                        result = MapTileType.TelsaTraLight;
                        return true;
                    case var _ when name.Equals(nameof(MapTileType.OpenStreetMap).AsSpan(), StringComparison.Ordinal):
                        result = MapTileType.OpenStreetMap;
                        return true;
                    case var _ when name.Equals(nameof(MapTileType.TelsaTraDark).AsSpan(), StringComparison.Ordinal):
                        result = MapTileType.TelsaTraDark;
                        return true;
                    case var _ when name.Equals(nameof(MapTileType.FlightAware).AsSpan(), StringComparison.Ordinal):
                        result = MapTileType.FlightAware;
                        return true;
                    case var _ when name.Equals("ESRI World Imagery".AsSpan(), StringComparison.Ordinal):
                        result = MapTileType.ESRIWorldImagery;
                        return true;
                }
            }
            switch (name)
            {
                case var _ when name.Equals(nameof(MapTileType.TelsaTraLight).AsSpan(), StringComparison.Ordinal):
                    result = MapTileType.TelsaTraLight;
                    return true;
                case var _ when name.Equals(nameof(MapTileType.OpenStreetMap).AsSpan(), StringComparison.Ordinal):
                    result = MapTileType.OpenStreetMap;
                    return true;
                case var _ when name.Equals(nameof(MapTileType.TelsaTraDark).AsSpan(), StringComparison.Ordinal):
                    result = MapTileType.TelsaTraDark;
                    return true;
                case var _ when name.Equals(nameof(MapTileType.FlightAware).AsSpan(), StringComparison.Ordinal):
                    result = MapTileType.FlightAware;
                    return true;
                case var _ when name.Equals(nameof(MapTileType.ESRIWorldImagery).AsSpan(), StringComparison.Ordinal):
                    result = MapTileType.ESRIWorldImagery;
                    return true;

                case var _ when int.TryParse(name, out int i):
                    result = (MapTileType)i;
                    return true;
                default:
                    result = default;
                    return false;
            }
        }
        /// <summary>
        /// Retrieves an array of the names of the constants in a specified enumeration.
        /// </summary>
        /// <remarks>
        /// This method does not consider any [EnumMember] attributes that might be present, and does not take any
        /// precautions for cloning the array, so could mutate state if modified directly
        /// </remarks>
        /// <returns>A string array of the names of the constants in enumType whose values are equal to value.</returns>
        public static string[] GetNames() =>
            new string[]
            {
                nameof(MapTileType.TelsaTraLight),
                nameof(MapTileType.OpenStreetMap),
                nameof(MapTileType.TelsaTraDark),
                nameof(MapTileType.FlightAware),
                "ESRIWorldImagery",
            };
    }
}
