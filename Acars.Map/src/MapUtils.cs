using MPoint = Mapsui.MPoint;
using NetTopologySuite.Geometries;
using Mapsui.Extensions;
using Mapsui.Projections;
using ZLinq;

namespace Acars.Map;

public static class MapUtils
{
    /// <summary>
    /// Points with X outside [-180, 180] are taken as Mercator and converted; the others are kept
    /// as they are.
    /// </summary>
    public static MPoint[] NormalizePoints(MPoint[] points)
    {
        MPoint[] newPoints = new MPoint[points.Length];
        for (int i = 0; i < points.Length; i++)
        {
            newPoints[i] = MercatorToWg84(points[i]);
        }

        return newPoints;
    }

    /// <summary>
    /// Points may be Mercator or degrees. Returns a single LineString when nothing crosses,
    /// otherwise a MultiLineString. Either way the output coordinates are Mercator.
    /// </summary>
    public static Geometry SplitLineForIdl(MPoint[] points)
    {
        MPoint[] newPoints = NormalizePoints(points);

        List<int> crossingIndexes = CrossingPoints(newPoints);
        if (crossingIndexes.Count == 0 || newPoints.Length <= 1)
        {
            return LatLonPointsToLineString(newPoints);
        }

        // Segment k ends at crossing index k inclusive. Example with 8 points and crossings [2,
        // 5]: the segments are points 0-2, 3-5 and 6-7.
        List<List<MPoint>> Segments = [];

        // Build up Breakpoints     
        List<MPoint> breakPoint = newPoints.Skip(0).Take(crossingIndexes[0] + 1).ToList();
        // Exclude empty entries.
        if (breakPoint.Count != 0)
        {
            Segments.Add(breakPoint);
        }
        for (int i = 1; i < crossingIndexes.Count; i++)
        {
            breakPoint = newPoints.Skip(crossingIndexes[i - 1] + 1).Take(crossingIndexes[i] - crossingIndexes[i - 1]).ToList();
            // Exclude empty entries.
            if (breakPoint.Count != 0)
            {
                Segments.Add(breakPoint);
            }
        }

        int finalCrossingIndex = crossingIndexes[^1];
        // If the final crossing index isn't the end of the line, 
        if (finalCrossingIndex + 1 < newPoints.Length)
        {
            int finalPushLength = newPoints.Length - 1 - finalCrossingIndex;
            if (finalPushLength > 0)
            {
                breakPoint = newPoints.Skip(finalCrossingIndex + 1).Take(finalPushLength).ToList();
                // Exclude empty entries.
                if (breakPoint.Count != 0)
                {
                    Segments.Add(breakPoint);
                }
            }
        }

        // Neighbouring segments share a vertex on the antimeridian at the interpolated latitude.
        // It is appended to the earlier segment at ±180 on its side and prepended to the later one
        // on its side. Both endpoints passed the IsNormal test, so Math.Sign gives ±1, never 0.
        for (int i = 1; i < Segments.Count; i++)
        {
            MPoint[] linePrev = Segments[i - 1].ToArray();
            MPoint[] lineCurrent = Segments[i].ToArray();
            double lat = AntiMeridianIntersect(linePrev[linePrev.Length - 1].X, linePrev[linePrev.Length - 1].Y, lineCurrent[0].X, lineCurrent[0].Y);
            Segments[i - 1].Add(new MPoint(180 * Math.Sign(linePrev[linePrev.Length - 1].X), lat));
            Segments[i].Insert(0, new MPoint(180 * Math.Sign(lineCurrent[0].X), lat));
        }

        LineString[] ret = new LineString[Segments.Count];

        for (int i = 0; i < Segments.Count; i++)
        {
            List<MPoint> segment = Segments[i];
            ret[i] = LatLonPointsToLineString(segment.ToArray());
        }  

        return new MultiLineString(ret);
    }

    public static bool IsPointWg84(double x, double y)
    {
        // Only X decides: any X in [-180, 180] is taken as degrees, whatever Y holds.
        return x <= 180 && x >= -180;
    }

    public static MPoint Wg84PointToMercator(MPoint point)
    {
        return SphericalMercator.FromLonLat(point.X, point.Y).ToMPoint();
    }

    public static MPoint MercatorToWg84(MPoint point)
    {
        if (IsPointWg84(point.X, point.Y) == false)
        {
            return SphericalMercator.ToLonLat(point.X, point.Y).ToMPoint();
        }

        return point;
    }

    public static LineString LatLonPointsToLineString(MPoint[] points)
    {
        if (points.Length <= 1)
            return LineString.Empty;

        Coordinate[] coords = new Coordinate[points.Length];
        for (int i = 0; i < points.Length; i++)
        {
            MPoint point = points[i];
            double x, y;
            if (IsPointWg84(point.X, point.Y))
            {
                (x, y) = SphericalMercator.FromLonLat(point.X, point.Y);
            }
            else
            {
                x = point.X;
                y = point.Y;
            }
            coords[i] = new Coordinate(x, y); ;
        }

        return new LineString(coords);
    }

    //This will bring longitude within 180 to -180 range.
    public static double BringLonWithinBounds(double lon)
    {
        // The range kept is [-180, 180] inclusive: 540 gives 180 and -190 gives 170.
        double ret = lon;
        while (ret > 180)
        {
            ret -= 360;
        }
        while (ret < -180)
        {
            ret += 360;
        }

        return ret;
    }

    public static bool StraddlesAntimeridian(double lonARaw, double lonBRaw)
    {
        // IsNormal is false for zero, NaN, infinity and subnormals, so a longitude of exactly 0
        // never counts as a crossing. This also keeps infinities out of the wrapping loops.
        if (double.IsNormal(lonARaw) == false || double.IsNormal(lonBRaw) == false)
        {
            return false;
        }
        //The following lines account for IDL crossings where the longitude goes into the hundreds, and tries to look for them correctly.
        if (lonARaw - lonBRaw >= 360 || lonARaw - lonBRaw <= -360)
        {
            return true;
        }
        double lonA = BringLonWithinBounds(lonARaw);
        double lonB = BringLonWithinBounds(lonBRaw);

        //If we're on the same side of the meridian, there's nothing to do here
        if (Math.Sign(lonA) == Math.Sign(lonB))
        {
            return false;
        }
        //We are now Checking getting the distance between the points are above the norm, to see if we are straddling the IDL
        /*  The math wasn't complicated, I was just lazy as shit. Here's the explanation for the distance:
        Since we're straddling the meridian, we want to find out the distance between the meridian and the points
        positive X would normally be 180 + X (180 - -180 is 360, remove the signs and you get a 180) thus if the points are on the east we subtract their longitude from 180
        
        For the negatives, i actually set the X to -180 - X, however that puts them under -180, which means they're 180 - X as a "distance" (360 - -180(x2) --> 360 - 360 + X = X)
        */
        if (lonA > 0)
        {
            // lonA is east here, and it counts as a crossing when lonA - lonB exceeds 180.
            // Example: 170 and -175 give 345, a crossing; 10 and -5 give 15, none.
            return lonB < -(180 - lonA);
        }

        return lonA < -(180 - lonB);
    }

    /// <summary>
    /// Return a list of indexes of a point crossing the anti-meridian.
    /// </summary>
    public static List<int> CrossingPoints(MPoint[] points)
    {
        List<int> crossingPoints = [];
        for (int i = 1; i < points.Length; i++)
        {
            double currX = points[i - 1].X;
            double nextX = points[i].X;
            if (StraddlesAntimeridian(currX, nextX))
            {
                // The index stored is that of the point before the jump.
                crossingPoints.Add(i - 1);
            }
        }

        return crossingPoints;
    }

    public static double MakeLonPositive(double lon)
    {
        // Negative values go into [0, 360), so -175 becomes 185. Positive values pass unchanged.
        while (lon < 0)
        {
            lon += 360;
        }

        return lon;
    }

    /// <summary>
    /// Solves for the missing variable in the slope intercept form. Returns the latitude of the missing point on the anti-meridian.
    /// 
    /// Example:
    /// pointA is to the east of the anti-meridian, pointB is to the west of it.
    /// We find the normalized (since points on both sides of the meridian converted to numbers between 0 and 360) distance between the longitude (180) and pointA's longitude, 
    /// then we multiply this by the slope, the (pointB.Latitude - pointA.Latitude) / (pointB.Longitude - pointA.Longitude).
    /// 
    /// We add this to the first point's latitude to get the latitude that lies on the antimeridian.
    /// </summary>
    public static double AntiMeridianIntersect(double pointALon, double pointAlat,
    double pointBLon, double pointBLat)
    {
        // Example: A (170, 10) and B (-170, 20). B becomes 190, the slope is 10/20 = 0.5, and
        // times (180 - 170) plus 10 gives 15. Swapping A and B also gives 15.
        double noLonOneNormal = MakeLonPositive(pointALon);
        double noLonTwoNormal = MakeLonPositive(pointBLon);

        // latitude = (latitude2 - latitude) / (longitude2 - longitude) * (180 - longitude) + latitude
        //point slope form. https://www.varsitytutors.com/hotmath/hotmath_help/topics/point-slope-form
        //y - y1 = m (x - x1)
        return (pointBLat - pointAlat) / (noLonTwoNormal - noLonOneNormal) * (180 - noLonOneNormal) + pointAlat;
    }

    public static List<Point> DouglasPeuckerReduction(List<Point> Points, Double Tolerance)
    {
        // Short lists come back as the same list instance, not a copy.
        if (Points.Count < 3) return Points;

        Int32 firstPoint = 0;
        Int32 lastPoint = Points.Count - 1;
        List<Int32> pointIndexsToKeep = new() { firstPoint, lastPoint };

        // Trailing points equal to the first are stepped over so the first base line has nonzero
        // length. The true last index stays in the keep list.
        while (lastPoint > firstPoint && Points[firstPoint].Equals(Points[lastPoint]))
        {
            lastPoint--;
        }

        DouglasPeuckerReduction(Points, firstPoint, lastPoint, Tolerance, ref pointIndexsToKeep);

        List<Point> returnPoints = [];
        // Sorting keeps the output in input order.
        pointIndexsToKeep.Sort();

        foreach (Int32 index in pointIndexsToKeep)
        {
            returnPoints.Add(Points[index]);
        }

        return returnPoints;
    }

    /// <summary>
    /// Recurses on the left part and loops on the right: after keeping the farthest point,
    /// firstPoint moves to that index.
    /// </summary>
    private static void DouglasPeuckerReduction(IReadOnlyList<Point> points, Int32 firstPoint, Int32 lastPoint, Double tolerance, ref List<Int32> pointIndexsToKeep)
    {
        while (true)
        {
            double maxDistance = 0;
            Int32 indexFarthest = 0;

            for (Int32 index = firstPoint; index < lastPoint; ++index)
            {
                Double distance = PerpendicularDistance(points[firstPoint], points[lastPoint], points[index]);
                if (distance > maxDistance)
                {
                    maxDistance = distance;
                    indexFarthest = index;
                }
            }

            if (maxDistance <= tolerance || indexFarthest == 0)
                return;

            pointIndexsToKeep.Add(indexFarthest);

            DouglasPeuckerReduction(points, firstPoint, indexFarthest, tolerance, ref pointIndexsToKeep);

            firstPoint = indexFarthest;
        }
    }

    /// <summary>
    /// Distance from Point to the infinite line through Point1 and Point2, taken as twice the
    /// triangle area over the base. Example: (0,0), (4,0), (1,3) give area 6, base 4, distance 3.
    /// </summary>
    public static Double PerpendicularDistance(Point Point1, Point Point2, Point Point)
    {
        //Area = |(1/2)(x1y2 + x2y3 + x3y1 - x2y1 - x3y2 - x1y3)|   *Area of Triangle
        //Base = v((x1-x2)²+(x1-x2)²)                               *Base of Triangle*
        //Area = .5*Base*H                                          *Solve for height
        //Height = Area/.5/Base

        double area = Math.Abs(
            .5 * (Point1.X * Point2.Y + Point2.X * Point.Y + Point.X * Point1.Y - Point2.X * Point1.Y - Point.X * Point2.Y - Point1.X * Point.Y));
        double bottom = Math.Sqrt(Math.Pow(Point1.X - Point2.X, 2) + Math.Pow(Point1.Y - Point2.Y, 2));

        return (area / bottom * 2);
    }
}
