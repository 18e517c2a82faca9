using Microsoft.FlightSimulator.SimConnect;
using Serilog;

namespace Acars.SimClient.Windows.SimConnectClient.Commands;

/// <summary>
/// Runs once per SimConnect session to register telemetry data definitions.
/// The registration work itself is supplied as a delegate; the task completes
/// when it has run, or fails with the exception it threw.
/// </summary>
internal sealed class InitializeTelemetryCommand : ISimConnectCommand
{
    internal InitializeTelemetryCommand(Action<SimConnect> registrationAction)
    {
        // Checking here fails at construction, not later inside Execute where the error would only
        // reach the task.
        ArgumentNullException.ThrowIfNull(registrationAction);
        _registrationAction = registrationAction;
    }

    private readonly Action<SimConnect> _registrationAction;
    private readonly TaskCompletionSource _future =
        new(TaskCreationOptions.RunContinuationsAsynchronously);

    internal Task Task => _future.Task;

    public void Execute(SimConnect simconnect)
    {
        try
        {
            // Errors thrown by the delegate go to the task and never to the caller of Execute.
            _registrationAction(simconnect);

            _future.TrySetResult();
        }
        catch (Exception ex)
        {
            _future.TrySetException(ex);
        }
    }

    public void Cancel()
    {
        _future.TrySetCanceled();
    }
}
