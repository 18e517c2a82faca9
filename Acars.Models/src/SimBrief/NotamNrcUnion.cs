/*
 * Holds either an EnrouteAltn or a NotamNrcEnum; each implicit conversion fills one nullable field
 * and leaves the other null.
 */
namespace Acars.Models.SimBrief;

public struct NotamNrcUnion
{
    public EnrouteAltn? EnrouteAltn;
    public NotamNrcEnum? Enum;

    public static implicit operator NotamNrcUnion(EnrouteAltn EnrouteAltn) => new NotamNrcUnion { EnrouteAltn = EnrouteAltn };
    public static implicit operator NotamNrcUnion(NotamNrcEnum Enum) => new NotamNrcUnion { Enum = Enum };
}
