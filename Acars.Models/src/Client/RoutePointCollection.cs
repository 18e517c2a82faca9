/*
 * A plain list of route points with no added behavior.
 */
namespace Acars.Models.Client;

public class RoutePointCollection : List<RoutePoint>
{
}
