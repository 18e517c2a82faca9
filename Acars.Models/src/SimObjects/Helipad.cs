/*
 * Holds one airport helipad for the database, indexed by ICAO and Point. SetLocation stores the
 * centre and the Point derived from it, and must run before CreateBounds, which builds a rectangle
 * around that centre. Airport.UpdateLocations fills the unmapped distance, bearing and on-helipad
 * fields from telemetry and tests the player's position against Bounds.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;
using NetTopologySuite.Geometries;
using UnitsNet;
using BRILEVIO.Utilities.GeoUtils;
using ZLinq;

namespace Acars.Models.SimObjects;

[PrimaryKey(nameof(Id))]
[Index(nameof(ICAO))]
[Index(nameof(Point))]
public class Helipad
{
    public int Id { get; set; }
    [MaxLength(255)]
    public string Name { get; set; } = "";
    [MaxLength(5)]
    public string ICAO { get; set; } = "";

    public virtual Airport Airport { get; set; }

    public double AltitudeFeet { get; set; }
    [NotMapped]
    public double AltitudeMetres => this.AltitudeFeet / 3.28084;
    public double MagVar { get; set; }
    public double HeadingMagnetic => HeadingTrue - MagVar;
    public double HeadingTrue { get; set; }

    public Length Length { get; set; }
    public Length Width { get; set; }

    public Enums.Surface Surface { get; set; }

    public Enums.HelipadType Type { get; set; }

    public bool Closed { get; set; } = false;

    public LatLonPoint Location { get; private set; } = default;

    public Geometry Bounds { get; set; }
    public Point Point { get; set; } = null;

    [NotMapped]
    public Length Distance { get; set; }

    [NotMapped]
    public double BearingToTrue { get; set; }

    [NotMapped]
    public double BearingToMagnetic { get; set; }

    [NotMapped]
    public bool IsPlayerOnHelipad { get; set; }

    public void SetLocation(double latitude, double longitude)
    {
        SetLocation(new LatLonPoint(latitude, longitude));
    }

    public void SetLocation(LatLonPoint location)
    {
        Location = location;
        Point = Location.ToPoint();
    }

    public void CreateBounds()
    {
        // Adds 5 m to each dimension, so a 20 by 20 m pad gets 25 by 25 m bounds.
        Bounds = LatLonQuadrilateral.FromCenterMetres(Location, Width + Length.FromMeters(5), Length + Length.FromMeters(5))
            .ToPolygon();
    }
}
