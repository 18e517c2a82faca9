/*
 * Wraps work as a command where Execute completes a task and Cancel cancels it. Every setter uses
 * TrySet, so only the first outcome sticks.
 */
using System.Threading.Tasks;

namespace Acars.SimClient.Windows.FsuipcClient.Commands;

internal interface IFsuipcCommand
{
    void Execute();
    void Cancel();
}

internal abstract class FsuipcCommand<T> : IFsuipcCommand
{
    /// <summary>
    /// Continuations run asynchronously, so awaiters do not resume inline on the thread that calls
    /// Execute.
    /// </summary>
    private readonly TaskCompletionSource<T> _tcs = new(TaskCreationOptions.RunContinuationsAsynchronously);

    public abstract void Execute();

    public Task<T> Task => _tcs.Task;
    protected void SetResult(T result) => _tcs.TrySetResult(result);
    protected void SetException(Exception ex) => _tcs.TrySetException(ex);

    public void Cancel() => _tcs.TrySetCanceled();
}
