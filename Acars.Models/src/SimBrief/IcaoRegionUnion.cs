/*
 * Holds either an EnrouteAltn or an IcaoRegionEnum; each implicit conversion fills one nullable
 * field and leaves the other null.
 */
namespace Acars.Models.SimBrief;

public struct IcaoRegionUnion
{
    public EnrouteAltn? EnrouteAltn;
    public IcaoRegionEnum? Enum;

    public static implicit operator IcaoRegionUnion(EnrouteAltn EnrouteAltn) => new IcaoRegionUnion { EnrouteAltn = EnrouteAltn };
    public static implicit operator IcaoRegionUnion(IcaoRegionEnum Enum) => new IcaoRegionUnion { Enum = Enum };
}
