/*
 * Collects what is needed to start a session from the user aircraft. Execute sends two requests: a
 * system-state query for the loaded aircraft, and a data request for the user object using the
 * Startup definition. The caller routes the replies to HandleAircraftResponse and
 * HandleStartupResponse, and each one resolves its own task. If sending throws, both tasks fail
 * with the same exception, and Cancel cancels both.
 */
using Acars.Models.SimClient;
using Acars.Models.SimClient.Enums;
using BRILEVIO.Utilities.GeoUtils;
using Acars.SimClient.Windows.SimConnectClient.Types;
using Microsoft.FlightSimulator.SimConnect;

namespace Acars.SimClient.Windows.SimConnectClient.Commands;

/// <summary>
/// Fires the system-state (AircraftLoaded) request and the Startup data request on the
/// user aircraft. HandleStartupResponse builds the start request model and resolves
/// StartupTask; HandleAircraftResponse resolves AircraftTask with the loaded aircraft path.
/// </summary>
internal sealed class StartupCommand : ISimConnectCommand
{
    /// <summary>
    /// The sim type decides whether the livery name is appended to the title, and it is copied into
    /// the request.
    /// </summary>
    internal StartupCommand(SimType simType)
    {
        _simType = simType;
    }

    private readonly SimType _simType;

    private readonly TaskCompletionSource<string?> _aircraftFuture =
        new(TaskCreationOptions.RunContinuationsAsynchronously);
    private readonly TaskCompletionSource<AcarsStartRequest> _startupFuture =
        new(TaskCreationOptions.RunContinuationsAsynchronously);

    internal Task<AcarsStartRequest> StartupTask => _startupFuture.Task;
    internal Task<string?>           AircraftTask => _aircraftFuture.Task;

    public void Execute(SimConnect simconnect)
    {
        try
        {
            simconnect.RequestSystemState(
                SimClientRequest.SystemState_AircraftLoaded,
                SimClientRequest.SystemState_AircraftLoaded.ToStringFast());

            // A radius of 0 with the USER type asks only for the user aircraft.
            simconnect.RequestDataOnSimObjectType(
                SimClientRequest.Startup,
                SimClientDefinition.Startup,
                0,
                SIMCONNECT_SIMOBJECT_TYPE.USER);
        }
        catch (Exception ex)
        {
            // Both tasks are failed so that no awaiter hangs on the reply that was never
            // requested.
            _startupFuture.TrySetException(ex);
            _aircraftFuture.TrySetException(ex);
        }
    }

    public void Cancel()
    {
        _startupFuture.TrySetCanceled();
        _aircraftFuture.TrySetCanceled();
    }

    /* Maps the Startup data reading to the start request model and resolves StartupTask. */
    internal AcarsStartRequest HandleStartupResponse(StartupRequest data, bool isPaused)
    {
        // Positions that round to 0,0 are snapped to exactly 0,0. For example, 0.3/-0.4 becomes
        // 0/0, while 0.6 rounds to 1 and is kept.
        if (Math.Round(data.Latitude, 0) == 0 && Math.Round(data.Longitude, 0) == 0)
        {
            data.Latitude  = 0.0;
            data.Longitude = 0.0;
        }

        // The date is built from the year, the day of year and the seconds of the day. Day 32 with
        // Time 3600 gives 01:00 on the 32nd day of that year.
        var dayEpoch = new DateTime((int)data.Year, 1, 1);
        dayEpoch = dayEpoch.AddDays(data.DayOfYear - 1);
        var dateTime = dayEpoch.AddSeconds(data.Time);
        // The value is only labeled as UTC; no time-zone conversion is applied.
        dateTime = DateTime.SpecifyKind(dateTime, DateTimeKind.Utc);

        var request = new AcarsStartRequest
        {
            DateTimeSystem = DateTimeOffset.UtcNow,
            SimType        = _simType,
            Latitude       = new Latitude(data.Latitude),
            Longitude      = new Longitude(data.Longitude),
            Heading         = GeometryUtils.NormalizeHeading(data.Heading),
            DateTime        = dateTime,
            OnGround        = data.OnGround,
            GearRetractable = data.GearRetractable,
            Title          = data.Title,
            ParkBrake      = data.ParkingBrake,
            EngineType     = SimConnectClient.MapEngineType(data.EngineType),
            AircraftType   = AircraftType.Airliner,
        };

        // The livery is appended in parentheses for every sim type except FlightSimulator2024, and
        // only when it is non-empty.
        if (_simType != SimType.FlightSimulator2024 && !string.IsNullOrEmpty(data.LiveryName))
            request.Title = $"{request.Title} ({data.LiveryName})";

        // A helicopter engine type overrides the Airliner default.
        if (request.EngineType == EngineType.Helo)
            request.AircraftType = AircraftType.Helicopter;

        request.AircraftIcao = AtcModelParser.ParseIcao(data.AtcType);
        request.Paused       = isPaused;

        // The request is both returned to the caller and delivered through StartupTask.
        _startupFuture.TrySetResult(request);
        return request;
    }

    internal void HandleAircraftResponse(string configPath)
    {
        _aircraftFuture.TrySetResult(configPath);
    }
}
