/*
 * Holds either an EnrouteAltn or a string; each implicit conversion fills one nullable field and
 * leaves the other null.
 */
namespace Acars.Models.SimBrief;

public struct NotamQcode
{
    public EnrouteAltn? EnrouteAltn;
    public string? String;

    public static implicit operator NotamQcode(EnrouteAltn EnrouteAltn) => new NotamQcode { EnrouteAltn = EnrouteAltn };
    public static implicit operator NotamQcode(string String) => new NotamQcode { String = String };
}
