namespace BRILEVIO.Utilities;

/// <summary>
/// Result of an operation: either <see cref="Success"/> or <see cref="Fail"/> carrying an error.
/// </summary>
public abstract class OperationResult<TError>
{
    public sealed class Success : OperationResult<TError>;

    public sealed class Fail(TError error) : OperationResult<TError>
    {
        public TError Error { get; } = error;
    }

    /// <summary>Runs synchronously the action that fits this result.</summary>
    public void Match(Action<Success> onSuccess, Action<Fail> onFail)
    {
        switch (this)
        {
            case Success s: onSuccess(s); break;
            case Fail f: onFail(f); break;
        }
    }
}
