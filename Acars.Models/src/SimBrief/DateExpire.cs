/*
 * Holds a value that is either a timestamp or an EnrouteAltn; each implicit conversion sets one
 * field and leaves the other at its default.
 */
namespace Acars.Models.SimBrief;

public struct DateExpire
{
    public System.DateTimeOffset? DateTime;
    public EnrouteAltn EnrouteAltn;

    public static implicit operator DateExpire(System.DateTimeOffset DateTime) => new DateExpire { DateTime = DateTime };
    public static implicit operator DateExpire(EnrouteAltn EnrouteAltn) => new DateExpire { EnrouteAltn = EnrouteAltn };
}
