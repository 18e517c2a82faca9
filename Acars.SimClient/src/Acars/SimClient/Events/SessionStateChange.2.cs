/*
 * Session state changes: started, completed, reset or cancelled.
 */
namespace Acars.SimClient.Events;

public enum SessionStateChange
{
    Started,

    Completed,

    Reset,

    Cancelled
}
