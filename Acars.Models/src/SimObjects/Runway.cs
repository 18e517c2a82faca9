/*
 * Models a runway as an EF Core entity in the runways table. It stores a start point, heading and
 * UnitsNet lengths, and derives the centre, the end and a padded NetTopologySuite bounds polygon
 * from them. SetLocation must run before CreateBounds, and CreateBounds before ToMPoint, because
 * each one reads what the previous one stored. The non-mapped fields hold per-position state about
 * the player, which RunwayCollection reads to pick the runway in use or being approached.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;
using Acars.Models.SimObjects.Enums;
using Microsoft.EntityFrameworkCore;
using Mapsui.Extensions;
using Mapsui.Projections;
using NetTopologySuite.Geometries;
using UnitsNet;
using BRILEVIO.Utilities.GeoUtils;
using BRILEVIO.Utilities.GeoUtils.Extensions;

namespace Acars.Models.SimObjects;

[Table("runways")]
[PrimaryKey("Id")]
[Index("ICAO")]
[Index(nameof(Point))]
public class Runway
{
	public int Id { get; set; }
	public RunwayId RunwayID { get; set; }

	[JsonIgnore]
	public virtual Airport? Airport { get; set; }

	[MaxLength(8)]
	public string ICAO { get; set; } = "";

	public Length Length { get; set; }
	public Length Width { get; set; }
	public double MagVar { get; set; }
	public double HeadingMagnetic { get; set; }
	/// <summary>
	/// Magnetic heading plus variation, with no wrap, so 359 + 3 yields 362.
	/// </summary>
	public double HeadingTrue => HeadingMagnetic + MagVar;
	public Surface Surface { get; set; }
	public LatLonPoint ThresholdLocation { get; set; }
	public Length ThresholdOffset { get; set; }
	public LatLonPoint StartLocation { get; set; }
	/// <summary>
	/// Both points are projected from StartLocation along HeadingTrue, so they move whenever the
	/// start, heading or length changes.
	/// </summary>
	public LatLonPoint RunwayCenter => StartLocation.OffsetBy(HeadingTrue, Length / 2);
	public LatLonPoint EndLocation => StartLocation.OffsetBy(HeadingTrue, Length);
	public bool ClosedForLanding { get; set; }
	public bool ClosedForTakeoff { get; set; }
	
	/// <summary>
	/// Not stored by EF Core. GetPlayerRunway compares Distance, and GetPlayerApproachingRunway
	/// compares ApproachingRunwayDistance, among runways whose flags below are set.
	/// </summary>
	[NotMapped]
	public Length Distance { get; set; }
	
	[NotMapped] 
	public double BearingToTrue { get; set; }
	
	[NotMapped]
	public double BearingToMagnetic { get; set; }

	[NotMapped]
	public bool IsPlayerOnRunway { get; set; }
	[NotMapped]
	public bool IsPlayerFacingRunwayDirection { get; set; }
	[NotMapped]
	public bool ApproachingRunway { get; set; }
	[NotMapped]
	public Length ApproachingRunwayDistance { get; set; }
	
	public Point Point { get; private set; }
	public LatLonPoint Location { get; private set; }
	public Geometry Bounds { get; set; }

	/// <summary>
	/// Sets both Location and StartLocation, so RunwayCenter and EndLocation move too. An invalid
	/// or empty point is replaced by Point.Empty.
	/// </summary>
	public void SetLocation(LatLonPoint location)
	{
		Location = location;
		StartLocation = location;
		Point = location.ToPoint();
		if(!Point.IsValid || Point.IsEmpty)
		{
			Point = Point.Empty;
		}
	}

	public void SetLocation(double latitude, double longitude)
	{
		SetLocation(new LatLonPoint(latitude, longitude));
	}
	
	/// <summary>
	/// Projects the centroid of Bounds from longitude/latitude to spherical Mercator, so
	/// CreateBounds must have run first.
	/// </summary>
	public Mapsui.MPoint ToMPoint()
	{
		return SphericalMercator.FromLonLat(Bounds.Centroid.X, Bounds.Centroid.Y).ToMPoint();
	}

	/// <summary>
	/// Builds the footprint from StartLocation along HeadingTrue, with 30 ft added to both width
	/// and length. Any invalid, empty or non-finite polygon becomes Polygon.Empty.
	/// </summary>
	public void CreateBounds()
	{
		Bounds = LatLonQuadrilateral
			.ForRunway(StartLocation, HeadingTrue, Width + 30.Feet(), Length + 30.Feet()).ToPolygon();
		if (!Bounds.IsValid || Bounds.IsEmpty || !Bounds.HasFiniteCoordinates())
		{
			Bounds = Polygon.Empty;
		}
	}

	private static double Sq(double num) => num * num;

	/// <summary>
	/// Applies the law of cosines to the triangle start, centre, player: x/c is the player's
	/// projection along the line from the start, and the result is the remaining leg. Example: with
	/// a centre 5000 ft from the start and a player 3000 ft along and 400 ft aside, x is
	/// 30,000,000, c is 10,000, the projection is 3000 and the result is 400 ft. A negative root
	/// argument gives NaN, which is returned as zero.
	/// </summary>
	public Length GetDistanceFromCenterLine(LatLonPoint playerPosition)
	{
		var lengthAB = playerPosition.DistanceFrom(RunwayCenter);
		var lengthC = StartLocation.DistanceFrom(playerPosition);
		var lengthB = StartLocation.DistanceFrom(RunwayCenter);
		
		var x = -Sq(lengthAB.Feet) + Sq(lengthC.Feet) + Sq(lengthB.Feet);
		var c = 2 * lengthB.Feet;
		var result = Math.Sqrt(Sq(lengthC.Feet) - Sq(x / c));

		if (double.IsNaN(result))
		{
			return Length.Zero;
		}

		return Length.FromFeet(result);
	}
	
	/// <summary>
	/// Uses Heron's formula: the square root equals four times the triangle's area, so half of it
	/// divided by the base (half the runway length) is the triangle's height, the perpendicular
	/// distance.
	/// </summary>
	public Length GetDistanceFromCenterLineMethod2(LatLonPoint playerPosition)
	{
		var lengthAc = playerPosition.DistanceFrom(RunwayCenter);
		var lengthBc = Length.Feet / 2;
		var lengthAB = StartLocation.DistanceFrom(playerPosition);

		return Length.FromFeet(0.5 * Math.Sqrt((lengthAc.Feet + lengthBc + lengthAB.Feet) *
		                                       (-1d * lengthAc.Feet + lengthBc + lengthAB.Feet) *
		                                       (lengthAc.Feet + -1d * lengthBc + lengthAB.Feet) *
		                                       (lengthAc.Feet + lengthBc + -1d * lengthAB.Feet)) / lengthBc);
	}
	
	/// <summary>
	/// Draws a 2000 ft cross line centred on the player, perpendicular to the start-to-end bearing,
	/// and measures to where it meets the runway segment. It returns zero when no intersection
	/// comes back.
	/// </summary>
	public Length GetDistanceFromCenterLineUsingFsLatLon(LatLonPoint playerPosition)
	{
		var runway = new LatLonLineSegment(StartLocation, EndLocation);

		var runwayBearing = StartLocation.BearingTo(EndLocation);
		var playerBearingRight = runwayBearing + 90.0;
		if (playerBearingRight > 360.0) playerBearingRight -= 360.0;
		var playerBearingLeft = runwayBearing - 90.0;
		if (playerBearingLeft < 0) playerBearingLeft += 360.0;

		var left = playerPosition.OffsetBy(playerBearingLeft, 1000.Feet());
		var right = playerPosition.OffsetBy(playerBearingRight, 1000.Feet());
		var lateral = new LatLonLineSegment(right, left);

		var intersection = lateral.GetIntersection(runway);

		if (intersection == default)
		{
			return Length.Zero;
		}
		
		return playerPosition.DistanceFrom(intersection.Value);
	}

	public override string ToString()
	{
		return RunwayID.ToString();
	}
}

public class RunwayCollection : List<Runway>
{
	public RunwayCollection()
	{
		
	}

	public RunwayCollection(IEnumerable<Runway> runways)
	: base(runways)
	{
		
	}
	
	/// <summary>
	/// Compares against RunwayId.ToString(). List.Find yields null when no runway matches.
	/// </summary>
	public Runway this[string RunwayID]
	{
		get
		{
			return Find(r => r.RunwayID.ToString() == RunwayID);
		}
	}

	/// <summary>
	/// Returns null when no runway is flagged, otherwise the flagged runway with the smallest
	/// ApproachingRunwayDistance. Where is lazy, so its predicate sees each updated minRunway; on a
	/// tie the earlier runway is kept.
	/// </summary>
	public Runway GetPlayerApproachingRunway()
    {
        var approaching = this.FindAll(r => r.ApproachingRunway == true);
        switch (approaching.Count)
        {
            case 0:
                return null;
            case 1:
                return approaching[0];
        }

        var minRunway = approaching[0];
        foreach (var runway in approaching.Where(runway =>
	        runway.ApproachingRunwayDistance < minRunway.ApproachingRunwayDistance))
            minRunway = runway;

        return minRunway;
    }
	
	/// <summary>
	/// Candidates are the runways the player is on or facing along. The nearest by Distance wins,
	/// and null is returned when there is none.
	/// </summary>
	public Runway GetPlayerRunway()
	{
		var approaching = this.FindAll(r => r.IsPlayerOnRunway || r.IsPlayerFacingRunwayDirection);
		switch (approaching.Count)
		{
			case 0:
				return null;
			case 1:
				return approaching[0];
		}

		var minRunway = approaching[0];
		foreach (var runway in approaching.Where(runway => runway.Distance < minRunway.Distance))
			minRunway = runway;

		return minRunway;
	}
}
