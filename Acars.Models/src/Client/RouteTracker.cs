/*
 * Records a track of positions and keeps a running Distance between each newly added point and the
 * one before it. A point equal to the last one is skipped.
 */
using UnitsNet;
using BRILEVIO.Utilities.GeoUtils;
using BRILEVIO.Utilities.ThreadSafeList;

namespace Acars.Models.Client;

public class RouteTracker : ThreadSafeList<LatLonPoint>
{
    public int Id { get; set; }

    public int PirepId { get; set; }

    public Pirep Pirep { get; set; }

    public new void Add(double lat, double lon)
    {
        var point = new LatLonPoint(lat, lon);
        Add(point);
    }

    public Length Distance { get; set; }

    protected LatLonPoint? LastCoords { get; set; }


    public new void Add(LatLonPoint coords)
    {
        // Repeating the previous position adds neither a point nor any distance.
        if (LastCoords is not null && LastCoords.Value.Equals(coords))
        {
            return;
        }

        if (Count > 0)
        {
            // The list's current last point starts the new leg, so adding B after A adds the A–B
            // distance.
            LastCoords = this.Last();
        }

        base.Add(coords);

        if (LastCoords is not null)
        {
            Distance += coords.DistanceFrom(LastCoords.Value);
        }

        LastCoords = coords;
    }
}
