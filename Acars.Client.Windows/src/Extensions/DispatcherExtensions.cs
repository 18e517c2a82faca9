/*
 * Lets an async method write await dispatcher.SwitchToUi() to continue on that dispatcher's
 * thread; the struct serves as its own awaiter.
 */
using System.Runtime.CompilerServices;
using System.Windows.Threading;

namespace Acars.Client.Windows.Extensions;

public static class DispatcherExtensions
{
    public static SwitchToUiAwaitable SwitchToUi(this Dispatcher dispatcher)
    {
        return new SwitchToUiAwaitable(dispatcher);
    }

    public readonly struct SwitchToUiAwaitable(Dispatcher dispatcher) : INotifyCompletion
    {
        public SwitchToUiAwaitable GetAwaiter()
        {
            return this;
        }

        public void GetResult()
        {
            // Nichts zurückzugeben
        }

        /// <summary>
        /// When the caller is already on the dispatcher thread, the await continues synchronously
        /// without queuing anything.
        /// </summary>
        public bool IsCompleted => dispatcher.CheckAccess();

        public void OnCompleted(Action continuation)
        {
            dispatcher.BeginInvoke(continuation);
        }
    }
}
