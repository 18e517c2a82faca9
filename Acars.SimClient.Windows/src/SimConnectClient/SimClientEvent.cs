using System.CodeDom.Compiler;

namespace Acars.SimClient.Windows.SimConnectClient;

public enum SimClientEvent
{
    Pause = 0,
    Unpause = 1,
    PauseEx1 = 2,
    AircraftLoaded = 5,
    Crashed = 6,
    FlightPlanActivated = 7,
    Sim = 8
}

[GeneratedCode("NetEscapades.EnumGenerators", "1.0.0-beta09")]
public static class SimClientEventExtensions
{
    public const int Length = 7;
    
    /// <summary>
    /// Returns the string representation of the SimClientEvent value. Where
    /// no matching value is found, returns the integer value.
    /// </summary>
    public static string ToStringFast(this SimClientEvent value) =>
        value switch
        {
            SimClientEvent.Pause => nameof(SimClientEvent.Pause),
            SimClientEvent.Unpause => nameof(SimClientEvent.Unpause),
            SimClientEvent.PauseEx1 => "Pause_EX1",
            SimClientEvent.AircraftLoaded => nameof(SimClientEvent.AircraftLoaded),
            SimClientEvent.Crashed => nameof(SimClientEvent.Crashed),
            SimClientEvent.FlightPlanActivated => nameof(SimClientEvent.FlightPlanActivated),
            SimClientEvent.Sim => nameof(SimClientEvent.Sim),
            _ => value.ToString(),
        };

    /// <summary>
    /// Determines whether the specified value is a defined value of the SimClientEvent enum.
    /// </summary>
    public static bool IsDefined(SimClientEvent value)
        => value switch
        {
            SimClientEvent.Pause => true,
            SimClientEvent.Unpause => true,
            SimClientEvent.PauseEx1 => true,
            SimClientEvent.AircraftLoaded => true,
            SimClientEvent.Crashed => true,
            SimClientEvent.FlightPlanActivated => true,
            SimClientEvent.Sim => true,
            _ => false,
        };

    /// <summary>
    /// Determines whether the specified name is a defined name of the SimClientEvent enum.
    /// </summary>
    /// <param name="name">The name to check.</param>
    public static bool IsDefined(string name) => IsDefined(name, false);

    /// <summary>
    /// Determines whether the specified name is a defined name of the SimClientEvent enum.
    /// </summary>
    /// <param name="name">The name to check.</param>
    /// <param name="allowMatchingMetadataAttribute">If true, also check names provided on [Display(Name)] attributes.</param>
    public static bool IsDefined(string name, bool allowMatchingMetadataAttribute)
    {
        var isMatch = false;
        if (allowMatchingMetadataAttribute)
        {
            isMatch = name switch
            {
                nameof(SimClientEvent.Pause) => true,
                nameof(SimClientEvent.Unpause) => true,
                "Pause_EX1" => true,
                nameof(SimClientEvent.AircraftLoaded) => true,
                nameof(SimClientEvent.Crashed) => true,
                nameof(SimClientEvent.FlightPlanActivated) => true,
                nameof(SimClientEvent.Sim) => true,
                _ => false,
            };
        }

        if (isMatch)
        {
            return true;
        }

        return name switch
        {
            nameof(SimClientEvent.Pause) => true,
            nameof(SimClientEvent.Unpause) => true,
            nameof(SimClientEvent.PauseEx1) => true,
            nameof(SimClientEvent.AircraftLoaded) => true,
            nameof(SimClientEvent.Crashed) => true,
            nameof(SimClientEvent.FlightPlanActivated) => true,
            nameof(SimClientEvent.Sim) => true,
            _ => false,
        };
    }

    /// <summary>
    /// Determines whether the specified name is a defined name of the SimClientEvent enum.
    /// </summary>
    /// <param name="name">The name to check.</param>
    public static bool IsDefined(in global::System.ReadOnlySpan<char> name) => IsDefined(name, false);

    /// <summary>
    /// Determines whether the specified name is a defined name of the SimClientEvent enum.
    /// </summary>
    /// <param name="name">The name to check.</param>
    /// <param name="allowMatchingMetadataAttribute">If true, also check names provided on [Display(Name)] attributes.</param>
    public static bool IsDefined(in global::System.ReadOnlySpan<char> name, bool allowMatchingMetadataAttribute)
    {
        var isMatch = false;
        if (allowMatchingMetadataAttribute)
        {
            isMatch = name switch
            {
                _ when global::System.MemoryExtensions.Equals(name, nameof(SimClientEvent.Pause), global::System.StringComparison.Ordinal) => true,
                _ when global::System.MemoryExtensions.Equals(name, nameof(SimClientEvent.Unpause), global::System.StringComparison.Ordinal) => true,
                _ when global::System.MemoryExtensions.Equals(name, "Pause_EX1", global::System.StringComparison.Ordinal) => true,
                _ when global::System.MemoryExtensions.Equals(name, nameof(SimClientEvent.AircraftLoaded), global::System.StringComparison.Ordinal) => true,
                _ when global::System.MemoryExtensions.Equals(name, nameof(SimClientEvent.Crashed), global::System.StringComparison.Ordinal) => true,
                _ when global::System.MemoryExtensions.Equals(name, nameof(SimClientEvent.FlightPlanActivated), global::System.StringComparison.Ordinal) => true,
                _ when global::System.MemoryExtensions.Equals(name, nameof(SimClientEvent.Sim), global::System.StringComparison.Ordinal) => true,
                _ => false,
            };
        }

        if (isMatch)
        {
            return true;
        }

        return name switch
        {
            _ when global::System.MemoryExtensions.Equals(name, nameof(SimClientEvent.Pause), global::System.StringComparison.Ordinal) => true,
            _ when global::System.MemoryExtensions.Equals(name, nameof(SimClientEvent.Unpause), global::System.StringComparison.Ordinal) => true,
            _ when global::System.MemoryExtensions.Equals(name, nameof(SimClientEvent.PauseEx1), global::System.StringComparison.Ordinal) => true,
            _ when global::System.MemoryExtensions.Equals(name, nameof(SimClientEvent.AircraftLoaded), global::System.StringComparison.Ordinal) => true,
            _ when global::System.MemoryExtensions.Equals(name, nameof(SimClientEvent.Crashed), global::System.StringComparison.Ordinal) => true,
            _ when global::System.MemoryExtensions.Equals(name, nameof(SimClientEvent.FlightPlanActivated), global::System.StringComparison.Ordinal) => true,
            _ when global::System.MemoryExtensions.Equals(name, nameof(SimClientEvent.Sim), global::System.StringComparison.Ordinal) => true,
            _ => false,
        };
    }

    /// <summary>
    /// Retrieves an enum value for the specified name.
    /// </summary>
    /// <exception cref="ArgumentException">name is not a defined name.</exception>
    public static SimClientEvent Parse([global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] string name) =>
        TryParse(name, out SimClientEvent result) ? result : ThrowValueNotFound(name);

    /// <summary>
    /// Retrieves an enum value for the specified name. A parameter specifies whether the operation is case-insensitive.
    /// </summary>
    /// <exception cref="ArgumentException">name is not a defined name.</exception>
    public static SimClientEvent Parse(
        [global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] string name,
        bool ignoreCase) =>
            TryParse(name, out SimClientEvent result, ignoreCase, false) ? result : ThrowValueNotFound(name);

    /// <summary>
    /// Retrieves an enum value for the specified name.
    /// </summary>
    /// <exception cref="ArgumentException">name is not a defined name.</exception>
    public static SimClientEvent Parse(
        [global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] string name,
        bool ignoreCase,
        bool allowMatchingMetadataAttribute) =>
            TryParse(name, out SimClientEvent result, ignoreCase, allowMatchingMetadataAttribute) ? result : ThrowValueNotFound(name);

    [global::System.Diagnostics.CodeAnalysis.DoesNotReturn]
    private static SimClientEvent ThrowValueNotFound(string name) =>
        throw new global::System.ArgumentException($"Requested value '{name}' was not found.");

    /// <summary>
    /// Retrieves an enum value for the specified name.
    /// </summary>
    public static bool TryParse([global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] string name, out SimClientEvent value) => TryParse(name, out value, false, false);

    /// <summary>
    /// Retrieves an enum value for the specified name. A parameter specifies whether the operation is case-insensitive.
    /// </summary>
    public static bool TryParse(
        [global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] string name,
        out SimClientEvent value,
        bool ignoreCase) => TryParse(name, out value, ignoreCase, false);

    /// <summary>
    /// Retrieves an enum value for the specified name.
    /// </summary>
    public static bool TryParse(
        [global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] string name,
        out SimClientEvent value,
        bool ignoreCase,
        bool allowMatchingMetadataAttribute) =>
            ignoreCase
                ? TryParseIgnoreCase(name, out value, allowMatchingMetadataAttribute)
                : TryParseWithCase(name, out value, allowMatchingMetadataAttribute);

    private static bool TryParseIgnoreCase(
        [global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] string name,
        out SimClientEvent value,
        bool allowMatchingMetadataAttribute)
    {
        if (allowMatchingMetadataAttribute)
        {
            switch (name)
            {
                case not null when name.Equals(nameof(SimClientEvent.Pause), global::System.StringComparison.OrdinalIgnoreCase):
                    value = SimClientEvent.Pause;
                    return true;
                case not null when name.Equals(nameof(SimClientEvent.Unpause), global::System.StringComparison.OrdinalIgnoreCase):
                    value = SimClientEvent.Unpause;
                    return true;
                case not null when name.Equals("Pause_EX1", global::System.StringComparison.OrdinalIgnoreCase):
                    value = SimClientEvent.PauseEx1;
                    return true;
                case not null when name.Equals(nameof(SimClientEvent.AircraftLoaded), global::System.StringComparison.OrdinalIgnoreCase):
                    value = SimClientEvent.AircraftLoaded;
                    return true;
                case not null when name.Equals(nameof(SimClientEvent.Crashed), global::System.StringComparison.OrdinalIgnoreCase):
                    value = SimClientEvent.Crashed;
                    return true;
                case not null when name.Equals(nameof(SimClientEvent.FlightPlanActivated), global::System.StringComparison.OrdinalIgnoreCase):
                    value = SimClientEvent.FlightPlanActivated;
                    return true;
                case not null when name.Equals(nameof(SimClientEvent.Sim), global::System.StringComparison.OrdinalIgnoreCase):
                    value = SimClientEvent.Sim;
                    return true;
            }
        }

        switch (name)
        {
            case not null when name.Equals(nameof(SimClientEvent.Pause), global::System.StringComparison.OrdinalIgnoreCase):
                value = SimClientEvent.Pause;
                return true;
            case not null when name.Equals(nameof(SimClientEvent.Unpause), global::System.StringComparison.OrdinalIgnoreCase):
                value = SimClientEvent.Unpause;
                return true;
            case not null when name.Equals(nameof(SimClientEvent.PauseEx1), global::System.StringComparison.OrdinalIgnoreCase):
                value = SimClientEvent.PauseEx1;
                return true;
            case not null when name.Equals(nameof(SimClientEvent.AircraftLoaded), global::System.StringComparison.OrdinalIgnoreCase):
                value = SimClientEvent.AircraftLoaded;
                return true;
            case not null when name.Equals(nameof(SimClientEvent.Crashed), global::System.StringComparison.OrdinalIgnoreCase):
                value = SimClientEvent.Crashed;
                return true;
            case not null when name.Equals(nameof(SimClientEvent.FlightPlanActivated), global::System.StringComparison.OrdinalIgnoreCase):
                value = SimClientEvent.FlightPlanActivated;
                return true;
            case not null when name.Equals(nameof(SimClientEvent.Sim), global::System.StringComparison.OrdinalIgnoreCase):
                value = SimClientEvent.Sim;
                return true;
            default:
                if (int.TryParse(name, out var val))
                {
                    value = (SimClientEvent)val;
                    return true;
                }

                value = SimClientEvent.Pause;
                return false;
        }
    }

    private static bool TryParseWithCase(
        [global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] string name,
        out SimClientEvent value,
        bool allowMatchingMetadataAttribute)
    {
        if (allowMatchingMetadataAttribute)
        {
            switch (name)
            {
                case nameof(SimClientEvent.Pause):
                    value = SimClientEvent.Pause;
                    return true;
                case nameof(SimClientEvent.Unpause):
                    value = SimClientEvent.Unpause;
                    return true;
                case "Pause_EX1":
                    value = SimClientEvent.PauseEx1;
                    return true;
                case nameof(SimClientEvent.AircraftLoaded):
                    value = SimClientEvent.AircraftLoaded;
                    return true;
                case nameof(SimClientEvent.Crashed):
                    value = SimClientEvent.Crashed;
                    return true;
                case nameof(SimClientEvent.FlightPlanActivated):
                    value = SimClientEvent.FlightPlanActivated;
                    return true;
                case nameof(SimClientEvent.Sim):
                    value = SimClientEvent.Sim;
                    return true;
            }
        }

        switch (name)
        {
            case nameof(SimClientEvent.Pause):
                value = SimClientEvent.Pause;
                return true;
            case nameof(SimClientEvent.Unpause):
                value = SimClientEvent.Unpause;
                return true;
            case nameof(SimClientEvent.PauseEx1):
                value = SimClientEvent.PauseEx1;
                return true;
            case nameof(SimClientEvent.AircraftLoaded):
                value = SimClientEvent.AircraftLoaded;
                return true;
            case nameof(SimClientEvent.Crashed):
                value = SimClientEvent.Crashed;
                return true;
            case nameof(SimClientEvent.FlightPlanActivated):
                value = SimClientEvent.FlightPlanActivated;
                return true;
            case nameof(SimClientEvent.Sim):
                value = SimClientEvent.Sim;
                return true;
            default:
                if (int.TryParse(name, out var val))
                {
                    value = (SimClientEvent)val;
                    return true;
                }

                value = SimClientEvent.Pause;
                return false;
        }
    }

    /// <summary>
    /// Retrieves an enum value for the specified name.
    /// </summary>
    /// <exception cref="ArgumentException">name is not a defined name.</exception>
    public static SimClientEvent Parse([global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] in global::System.ReadOnlySpan<char> name) =>
        TryParse(name, out SimClientEvent result) ? result : ThrowValueNotFound(name.ToString());

    /// <summary>
    /// Retrieves an enum value for the specified name. A parameter specifies whether the operation is case-insensitive.
    /// </summary>
    /// <exception cref="ArgumentException">name is not a defined name.</exception>
    public static SimClientEvent Parse(
        [global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] in global::System.ReadOnlySpan<char> name,
        bool ignoreCase) =>
            TryParse(name, out SimClientEvent result, ignoreCase, false) ? result : ThrowValueNotFound(name.ToString());

    /// <summary>
    /// Retrieves an enum value for the specified name.
    /// </summary>
    /// <exception cref="ArgumentException">name is not a defined name.</exception>
    public static SimClientEvent Parse(
        [global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] in global::System.ReadOnlySpan<char> name,
        bool ignoreCase,
        bool allowMatchingMetadataAttribute) =>
            TryParse(name, out SimClientEvent result, ignoreCase, allowMatchingMetadataAttribute) ? result : ThrowValueNotFound(name.ToString());

    /// <summary>
    /// Retrieves an enum value for the specified name.
    /// </summary>
    public static bool TryParse([global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] in global::System.ReadOnlySpan<char> name, out SimClientEvent value) => TryParse(name, out value, false, false);

    /// <summary>
    /// Retrieves an enum value for the specified name. A parameter specifies whether the operation is case-insensitive.
    /// </summary>
    public static bool TryParse(
        [global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] in global::System.ReadOnlySpan<char> name,
        out SimClientEvent value,
        bool ignoreCase) => TryParse(name, out value, ignoreCase, false);

    /// <summary>
    /// Retrieves an enum value for the specified name.
    /// </summary>
    public static bool TryParse(
        [global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] in global::System.ReadOnlySpan<char> name,
        out SimClientEvent result,
        bool ignoreCase,
        bool allowMatchingMetadataAttribute) =>
            ignoreCase
                ? TryParseIgnoreCase(name, out result, allowMatchingMetadataAttribute)
                : TryParseWithCase(name, out result, allowMatchingMetadataAttribute);

    private static bool TryParseIgnoreCase(
        [global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] in global::System.ReadOnlySpan<char> name,
        out SimClientEvent result,
        bool allowMatchingMetadataAttribute)
    {
        if (allowMatchingMetadataAttribute)
        {
            switch (name)
            {
                case var _ when global::System.MemoryExtensions.Equals(name, nameof(SimClientEvent.Pause), global::System.StringComparison.OrdinalIgnoreCase):
                    result = SimClientEvent.Pause;
                    return true;
                case var _ when global::System.MemoryExtensions.Equals(name, nameof(SimClientEvent.Unpause), global::System.StringComparison.OrdinalIgnoreCase):
                    result = SimClientEvent.Unpause;
                    return true;
                case var _ when global::System.MemoryExtensions.Equals(name, "Pause_EX1", global::System.StringComparison.OrdinalIgnoreCase):
                    result = SimClientEvent.PauseEx1;
                    return true;
                case var _ when global::System.MemoryExtensions.Equals(name, nameof(SimClientEvent.AircraftLoaded), global::System.StringComparison.OrdinalIgnoreCase):
                    result = SimClientEvent.AircraftLoaded;
                    return true;
                case var _ when global::System.MemoryExtensions.Equals(name, nameof(SimClientEvent.Crashed), global::System.StringComparison.OrdinalIgnoreCase):
                    result = SimClientEvent.Crashed;
                    return true;
                case var _ when global::System.MemoryExtensions.Equals(name, nameof(SimClientEvent.FlightPlanActivated), global::System.StringComparison.OrdinalIgnoreCase):
                    result = SimClientEvent.FlightPlanActivated;
                    return true;
                case var _ when global::System.MemoryExtensions.Equals(name, nameof(SimClientEvent.Sim), global::System.StringComparison.OrdinalIgnoreCase):
                    result = SimClientEvent.Sim;
                    return true;
            }
        }

        switch (name)
        {
            case var _ when global::System.MemoryExtensions.Equals(name, nameof(SimClientEvent.Pause), global::System.StringComparison.OrdinalIgnoreCase):
                result = SimClientEvent.Pause;
                return true;
            case var _ when global::System.MemoryExtensions.Equals(name, nameof(SimClientEvent.Unpause), global::System.StringComparison.OrdinalIgnoreCase):
                result = SimClientEvent.Unpause;
                return true;
            case var _ when global::System.MemoryExtensions.Equals(name, nameof(SimClientEvent.PauseEx1), global::System.StringComparison.OrdinalIgnoreCase):
                result = SimClientEvent.PauseEx1;
                return true;
            case var _ when global::System.MemoryExtensions.Equals(name, nameof(SimClientEvent.AircraftLoaded), global::System.StringComparison.OrdinalIgnoreCase):
                result = SimClientEvent.AircraftLoaded;
                return true;
            case var _ when global::System.MemoryExtensions.Equals(name, nameof(SimClientEvent.Crashed), global::System.StringComparison.OrdinalIgnoreCase):
                result = SimClientEvent.Crashed;
                return true;
            case var _ when global::System.MemoryExtensions.Equals(name, nameof(SimClientEvent.FlightPlanActivated), global::System.StringComparison.OrdinalIgnoreCase):
                result = SimClientEvent.FlightPlanActivated;
                return true;
            case var _ when global::System.MemoryExtensions.Equals(name, nameof(SimClientEvent.Sim), global::System.StringComparison.OrdinalIgnoreCase):
                result = SimClientEvent.Sim;
                return true;
            default:
                if (int.TryParse(name, out var val))
                {
                    result = (SimClientEvent)val;
                    return true;
                }

                result = SimClientEvent.Pause;
                return false;
        }
    }

    private static bool TryParseWithCase(
        [global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] in global::System.ReadOnlySpan<char> name,
        out SimClientEvent result,
        bool allowMatchingMetadataAttribute)
    {
        if (allowMatchingMetadataAttribute)
        {
            switch (name)
            {
                case var _ when global::System.MemoryExtensions.Equals(name, nameof(SimClientEvent.Pause), global::System.StringComparison.Ordinal):
                    result = SimClientEvent.Pause;
                    return true;
                case var _ when global::System.MemoryExtensions.Equals(name, nameof(SimClientEvent.Unpause), global::System.StringComparison.Ordinal):
                    result = SimClientEvent.Unpause;
                    return true;
                case var _ when global::System.MemoryExtensions.Equals(name, "Pause_EX1", global::System.StringComparison.Ordinal):
                    result = SimClientEvent.PauseEx1;
                    return true;
                case var _ when global::System.MemoryExtensions.Equals(name, nameof(SimClientEvent.AircraftLoaded), global::System.StringComparison.Ordinal):
                    result = SimClientEvent.AircraftLoaded;
                    return true;
                case var _ when global::System.MemoryExtensions.Equals(name, nameof(SimClientEvent.Crashed), global::System.StringComparison.Ordinal):
                    result = SimClientEvent.Crashed;
                    return true;
                case var _ when global::System.MemoryExtensions.Equals(name, nameof(SimClientEvent.FlightPlanActivated), global::System.StringComparison.Ordinal):
                    result = SimClientEvent.FlightPlanActivated;
                    return true;
                case var _ when global::System.MemoryExtensions.Equals(name, nameof(SimClientEvent.Sim), global::System.StringComparison.Ordinal):
                    result = SimClientEvent.Sim;
                    return true;
            }
        }

        switch (name)
        {
            case var _ when global::System.MemoryExtensions.Equals(name, nameof(SimClientEvent.Pause), global::System.StringComparison.Ordinal):
                result = SimClientEvent.Pause;
                return true;
            case var _ when global::System.MemoryExtensions.Equals(name, nameof(SimClientEvent.Unpause), global::System.StringComparison.Ordinal):
                result = SimClientEvent.Unpause;
                return true;
            case var _ when global::System.MemoryExtensions.Equals(name, nameof(SimClientEvent.PauseEx1), global::System.StringComparison.Ordinal):
                result = SimClientEvent.PauseEx1;
                return true;
            case var _ when global::System.MemoryExtensions.Equals(name, nameof(SimClientEvent.AircraftLoaded), global::System.StringComparison.Ordinal):
                result = SimClientEvent.AircraftLoaded;
                return true;
            case var _ when global::System.MemoryExtensions.Equals(name, nameof(SimClientEvent.Crashed), global::System.StringComparison.Ordinal):
                result = SimClientEvent.Crashed;
                return true;
            case var _ when global::System.MemoryExtensions.Equals(name, nameof(SimClientEvent.FlightPlanActivated), global::System.StringComparison.Ordinal):
                result = SimClientEvent.FlightPlanActivated;
                return true;
            case var _ when global::System.MemoryExtensions.Equals(name, nameof(SimClientEvent.Sim), global::System.StringComparison.Ordinal):
                result = SimClientEvent.Sim;
                return true;
            default:
                if (int.TryParse(name, out var val))
                {
                    result = (SimClientEvent)val;
                    return true;
                }

                result = SimClientEvent.Pause;
                return false;
        }
    }

    /// <summary>
    /// Returns an array of the values defined in the SimClientEvent enum.
    /// </summary>
    public static SimClientEvent[] GetValues() =>
        new[]
        {

            SimClientEvent.Pause,

            SimClientEvent.Unpause,

            SimClientEvent.PauseEx1,

            SimClientEvent.AircraftLoaded,

            SimClientEvent.Crashed,

            SimClientEvent.FlightPlanActivated,

            SimClientEvent.Sim,
        };

    /// <summary>
    /// Returns an array of the names of the constants in SimClientEvent enum,
    /// ordered from lowest to highest value.
    /// </summary>
    public static string[] GetNames() =>
        new string[]
        {
            nameof(SimClientEvent.Pause),

            nameof(SimClientEvent.Unpause),

            "PauseEx1",

            nameof(SimClientEvent.AircraftLoaded),

            nameof(SimClientEvent.Crashed),

            nameof(SimClientEvent.FlightPlanActivated),

            nameof(SimClientEvent.Sim),
        };
}
