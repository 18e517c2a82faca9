/*
 * Pilot report states; EnumExtensions generates helper methods, and only InProgress carries a
 * Description text.
 */
using System.ComponentModel;
using NetEscapades.EnumGenerators;

namespace Acars.Models.Remote.Enums;

[EnumExtensions]
public enum PirepStatus
{
    [Description("In Progress")]
    InProgress,

    Pending,

    Accepted,

    Cancelled,

    Deleted,

    Draft,
    Rejected,
    Paused
}
