/*
 * Events that can be sent into the simulator. Pause is the only one, and it carries a Description
 * label.
 */
using System.ComponentModel;

namespace Acars.SimClient;

public enum SimEvent
{
    [Description("Pause")]
    Pause
}
