/*
 * Abstract ObservableValidator base exposing an IMessenger to subclasses; the parameterless
 * constructor uses WeakReferenceMessenger.Default.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Messaging;

namespace Acars.Models;

public abstract class ObservableRecipientWithValidation : ObservableValidator
{
    protected ObservableRecipientWithValidation() : this(WeakReferenceMessenger.Default)
    {
    }

    protected ObservableRecipientWithValidation(IMessenger messenger)
    {
        Messenger = messenger;
    }

    protected IMessenger Messenger { get; }
}
