/*
 * Each case of `ExportResult` overrides `Match` to call the single handler that belongs to it,
 * passing itself. A caller therefore supplies one action per case, and exactly one runs, chosen by
 * the value's runtime type. Adding a case means adding a parameter here and an override in every
 * case.
 */
namespace Acars.Services;

// The members Dunet's generator would add to the [Union] ExportResult (written by hand: the generator is not served).
public abstract partial record ExportResult
{
    /// <summary>
    /// All three handlers must be given, even when the caller cares about only one outcome.
    /// </summary>
    public abstract void Match(Action<Success> success, Action<TransientFailure> transientFailure,
        Action<PermanentFailure> permanentFailure);

    public sealed partial record Success : ExportResult
    {
        public override void Match(Action<Success> success, Action<TransientFailure> transientFailure,
            Action<PermanentFailure> permanentFailure) => success(this);
    }

    public sealed partial record TransientFailure : ExportResult
    {
        public override void Match(Action<Success> success, Action<TransientFailure> transientFailure,
            Action<PermanentFailure> permanentFailure) => transientFailure(this);
    }

    public sealed partial record PermanentFailure : ExportResult
    {
        public override void Match(Action<Success> success, Action<TransientFailure> transientFailure,
            Action<PermanentFailure> permanentFailure) => permanentFailure(this);
    }
}
