using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;
using Microsoft.EntityFrameworkCore;
using NetTopologySuite.Geometries;
using Serilog;
using UnitsNet;
using BRILEVIO.Utilities.GeoUtils;
using BRILEVIO.Utilities.GeoUtils.Extensions;
using ZLinq;

namespace Acars.Models.SimObjects;

[PrimaryKey(nameof(Id))]
[Index(nameof(ICAO))]
[Index(nameof(Point))]
public class Gate
{
    /// <summary>
    ///     Automatically incremented and assigned by the database.
    /// </summary>
    public int Id { get; set; }

    /// <summary>
    /// The name of the gate.
    /// </summary>
    [MaxLength(50)]
    public string Name { get; set; } = "";

    /// <summary>
    /// Holds the airport ICAO, which SetSimIcao rewrites when the airport is renamed.
    /// </summary>
    [MaxLength(8)]
    public string ICAO { get; set; } = "";

    [JsonIgnore]
    public virtual Airport Airport { get; set; }

    /// <summary>
    /// Gets or sets the Magnetic variation at the time of the calculations.
    /// </summary>
    public double MagVar { get; set; } = 0.0d;

    /// <summary>
    /// The buffer distance used by CreateBounds to build the area around the gate.
    /// </summary>
    public Length Radius { get; set; }

    /// <summary>
    /// Gets the heading from which you should enter the gate.
    /// </summary>
    public double HeadingMagnetic => HeadingTrue - MagVar;

    /// <summary>
    /// True heading from which you should enter the gate.
    /// </summary>
    public double HeadingTrue { get; set; }

    /// <summary>
    /// The type of gate this is.
    /// </summary>
    public GateType Type { get; set; } = GateType.None;

    /// <summary>
    ///     Distance from the <see cref="Gate" /> to player.
    /// </summary>
    [NotMapped]
    public Length Distance { get; set; }

    /// <summary>
    ///     True Angle (degrees) to the <see cref="Gate" /> from the player.
    /// </summary>
    [NotMapped]
    public double BearingToTrue { get; set; }

    /// <summary>
    ///     Magnetic Angle (degrees) to the <see cref="Gate" /> from the player.
    /// </summary>
    [NotMapped]
    public double BearingToMagnetic { get; set; }

    [NotMapped]
    public bool IsPlayerAtGate { get; set; }

    /// <summary>
    /// Stays null until SetLocation is called; Airport.UpdateLocations passes it straight to
    /// distance and bearing calls.
    /// </summary>
    public LatLonPoint Location { get; private set; }

    public Geometry Bounds { get; set; } = Polygon.Empty;
    public Point Point { get; set; } = null;

    public void SetLocation(double latitude, double longitude)
    {
        SetLocation(new LatLonPoint(latitude, longitude));
    }

    public void SetLocation(LatLonPoint location)
    {
        Location = location;
        Point = Location.ToPoint();
    }

    /// <summary>
    ///     Creates a bounding area around the gate's location.<br />
    ///     Used for detecting if the player is at the gate.<br />
    /// </summary>
    public void CreateBounds()
    {
        // A gate with no location cannot be buffered, so it keeps its previous bounds.
        if (Point == null!)
        {
            Log.Verbose("Gate {Name} has no location, skipping bounds creation", Name);
            return;
        }

        // Radius is passed straight to Buffer, in whatever units the Length conversion gives.
        Bounds = Point.Buffer(Radius);

        if (Bounds is null || Bounds.IsEmpty || !Bounds.IsValid || !Bounds.HasFiniteCoordinates())
        {

            // Broken or non-finite geometry is swapped for an empty polygon, which never contains
            // the player.
            Bounds = Polygon.Empty;
        }
    }

    /// <inheritdoc />
    public override string ToString()
    {
        return Type is GateType.None ? $"{Name}" : $"{Name} ({Type.ToStringFast()})";
    }
}
