/*
 * Declares GeoUnits, an empty static class with no members.
 */
namespace BRILEVIO.Utilities.GeoUtils.Units;

public static class GeoUnits;
