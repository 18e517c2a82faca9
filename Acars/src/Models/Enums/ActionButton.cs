/*
 * Lists what the main action button does, including no action.
 */
namespace Acars.Models.Enums;

public enum ActionButton
{
    None,
    StartFlight,
    CancelFlight,
    EndFlight,
    File
}
