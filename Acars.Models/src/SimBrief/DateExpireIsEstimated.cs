/*
 * Holds either an EnrouteAltn or an integer; each implicit conversion fills one nullable field and
 * leaves the other null.
 */
namespace Acars.Models.SimBrief;

public struct DateExpireIsEstimated
{
    public EnrouteAltn? EnrouteAltn;
    public long? Integer;

    public static implicit operator DateExpireIsEstimated(EnrouteAltn EnrouteAltn) => new DateExpireIsEstimated { EnrouteAltn = EnrouteAltn };
    public static implicit operator DateExpireIsEstimated(long Integer) => new DateExpireIsEstimated { Integer = Integer };
}
