/*
 * Holds either an EnrouteAltn or a NotamQcodeStatusEnum; each implicit conversion fills one
 * nullable field and leaves the other null, so a reader can tell which form was given.
 */
namespace Acars.Models.SimBrief;

public struct NotamQcodeStatusUnion
{
    public EnrouteAltn? EnrouteAltn;
    public NotamQcodeStatusEnum? Enum;

    public static implicit operator NotamQcodeStatusUnion(EnrouteAltn EnrouteAltn) => new NotamQcodeStatusUnion { EnrouteAltn = EnrouteAltn };
    public static implicit operator NotamQcodeStatusUnion(NotamQcodeStatusEnum Enum) => new NotamQcodeStatusUnion { Enum = Enum };
}
