/*
 * Sends a one-shot request for the user object's weather data and exposes the outcome as a task
 * that callers await. Execute sends the request; the reply later reaches HandleResponse, which
 * maps the raw values into a unit-typed Weather and completes the task. SetException and Cancel
 * end the task otherwise. All paths use TrySet calls, so whichever outcome comes first wins and
 * later ones are ignored.
 */
using System.Threading.Tasks;
using Acars.Models.Client;
using Acars.SimClient.Windows.SimConnectClient.Types;
using Microsoft.FlightSimulator.SimConnect;
using UnitsNet;
using Weather = Acars.Models.Client.Weather;

namespace Acars.SimClient.Windows.SimConnectClient.Commands;

/// <summary>
/// A command to request the weather data from the SimConnect client.
/// </summary>
internal sealed class WeatherCommand : ISimConnectCommand
{
    /// <summary>
    /// A task that will complete when the weather data is received from the simulator.
    /// </summary>
    internal Task<Weather> Task => _future.Task;
    
    /// <summary>
    /// Continuations of awaiters run asynchronously rather than inline in the call that completes
    /// the task.
    /// </summary>
    private readonly TaskCompletionSource<Weather> _future =
        new(TaskCreationOptions.RunContinuationsAsynchronously);

    /// <summary>
    /// Execute the command on the simulator.
    /// </summary>
    /// <param name="simconnect"><see cref="SimConnect"/></param>
    public void Execute(SimConnect simconnect)
    {
        // Asks for a single sample of the WeatherData definition for the user object, with origin,
        // interval and limit all 0.
        simconnect.RequestDataOnSimObject(
            SimClientRequest.WeatherData,
            SimClientDefinition.WeatherData,
            SimConnect.SIMCONNECT_OBJECT_ID_USER, 
            SIMCONNECT_PERIOD.ONCE,
            SIMCONNECT_DATA_REQUEST_FLAG.DEFAULT,
            0, 0, 0);
    }

    /// <summary>
    /// Cancel the data retrieval operation.
    /// </summary>
    public void Cancel()
    {
        // Has no effect if a result or exception was already set.
        _future.TrySetCanceled();
    }

    /// <summary>
    /// Handle the response from the simulator.
    /// </summary>
    /// <param name="weatherObs">The weather data received from the simulator.</param>
    internal void HandleResponse(WeatherRequest weatherObs)
    {
        // A mapping failure faults the task instead of throwing back into the caller.
        try
        {
            _future.TrySetResult(MapWeatherObservation(weatherObs));
        }
        catch (System.Exception ex)
        {
            _future.TrySetException(ex);
        }
    }

    internal void SetException(System.Exception ex)
    {
        _future.TrySetException(ex);
    }

    internal static Weather MapWeatherObservation(WeatherRequest weatherResponse)
    {
        // Surface codes 1, 2 and 3 map to Wet, Icy and Snow; any other code, including 0, is
        // treated as Dry.
        var result = new Weather
        {
            WindDirection = Angle.FromDegrees(weatherResponse.WindDirection),
            WindSpeed = Speed.FromKnots(weatherResponse.WindSpeed),
            Temperature = Temperature.FromDegreesCelsius(weatherResponse.Temperature),
            BarometricPressure = Pressure.FromInchesOfMercury(weatherResponse.BarometricPressure),
            SeaLevelPressure = Pressure.FromMillibars(weatherResponse.SeaLevelPressure),
            Visibility = Length.FromMeters(weatherResponse.Visibility),
            SurfaceCondition = weatherResponse.SurfaceCondition switch
            {
                1 => SurfaceCondition.Wet,
                3 => SurfaceCondition.Snow,
                2 => SurfaceCondition.Icy,
                _ => SurfaceCondition.Dry
            }
        };

        // The raw state is reinterpreted as PrecipitationMask bits.
        var precipitationMask =
            (PrecipitationMask)(int)weatherResponse.PrecipitationState;

        // Cases match whole values only, so a value with both the Rain and Snow bits, or any other
        // combination, falls to None.
        switch (precipitationMask)
        {
            case PrecipitationMask.Rain:
                result.PrecipitationType = PrecipitationType.Rain;
                break;
            case PrecipitationMask.Snow:
                result.PrecipitationType = PrecipitationType.Snow;
                break;
            default:
                result.PrecipitationType = PrecipitationType.None;
                break;
        }

        // The rate is graded even when no precipitation type was found, so a rate of 0 gives
        // Light. For example, 1.5 gives Light, 5 gives Moderate, 20 gives Heavy, and 60 gives
        // Heavy with Showers.
        var rate = Speed.FromMillimetersPerHour(weatherResponse.PrecipitationRate);
        if (rate.MillimetersPerHour < 2)
        {
            result.PrecipitationIntensity = PrecipitationIntensity.Light;
        }
        else if (rate.MillimetersPerHour < 10)
        {
            result.PrecipitationIntensity = PrecipitationIntensity.Moderate;
        } 
        else if (rate.MillimetersPerHour < 50)
        {
            result.PrecipitationIntensity = PrecipitationIntensity.Heavy;
        }
        else
        {
            result.PrecipitationQualifier = PrecipitationQualifier.Showers;
            result.PrecipitationIntensity = PrecipitationIntensity.Heavy;
        }

        return result;
    }
}
