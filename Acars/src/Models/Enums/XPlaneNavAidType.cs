/*
 * Named navaid kinds with fixed numeric codes that are not consecutive.
 */
namespace Acars.Models.Enums;

public enum XPlaneNavAidType
{
    Blank = 0,
    Airport = 1,
    Ndb = 2,
    Vor = 3,
    Fix = 11,
    Latlon = 28
}
