using System.CodeDom.Compiler;

namespace Acars.SimClient.Windows.SimConnectClient;

// The [EnumExtensions] output for SimClientRequest (its generator is not served): the member called.
[GeneratedCode("NetEscapades.EnumGenerators", "1.0.0-beta09")]
public static class SimClientRequestExtensions
{
    /// <summary>
    /// Returns the Display name of the value where it has one, else its member name.
    /// </summary>
    public static string ToStringFast(this SimClientRequest value) =>
        value switch
        {
            SimClientRequest.SystemState_AircraftLoaded => "AircraftLoaded",
            SimClientRequest.SystemState_FlightLoaded => "FlightLoaded",
            SimClientRequest.SystemState_FlightPlanLoaded => "FlightPlan",
            _ => value.ToString(),
        };
}
