/*
 * Base for plugin commands whose Task is settled once, by SetResult, SetException or Cancel. The
 * Try calls make any later outcome a no-op, and continuations run asynchronously rather than
 * inline on the completing thread.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Acars.Models.SimClient.Messages;

namespace Acars.SimClient.Clients.XPlane.Commands;

internal abstract class XPlaneCommand<T> : IXPlaneCommand
{
    private readonly TaskCompletionSource<T> _tcs =
        new(TaskCreationOptions.RunContinuationsAsynchronously);

    public Task<T> Task => _tcs.Task;
    public abstract Task ExecuteAsync(
        Func<AcarsPluginRequest, CancellationToken, Task<AcarsPluginResponse>> sendReceive,
        CancellationToken ct);

    protected void SetResult(T result) => _tcs.TrySetResult(result);
    protected void SetException(Exception ex) => _tcs.TrySetException(ex);

    public void Cancel() => _tcs.TrySetCanceled();
}
