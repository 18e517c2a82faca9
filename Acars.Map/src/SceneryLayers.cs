/*
 * Builds three writable Mapsui layers for one airport's scenery, namely the airport outline,
 * parking gates and runways, and fills them from an Airport model. DrawAirportFeatures fills
 * parking and runways, then the outline, then refreshes the map. Every geometry is copied and
 * projected from EPSG:4326 (longitude/latitude) to EPSG:3857 (Web Mercator) before it is added.
 * Gates and runways also get a text label at their location. Features accumulate across draws, so
 * ClearAll has to run before another airport is drawn, or the old shapes stay alongside the new
 * ones.
 */
using System;
using System.Collections.Generic;
using Acars.Models.SimObjects;
using Mapsui;
using Mapsui.Layers;
using Mapsui.Nts;
using Mapsui.Projections;
using Mapsui.Styles;
using NetTopologySuite.Geometries;
using UnitsNet;
using BRILEVIO.Utilities.GeoUtils;

namespace Acars.Map;

public class SceneryLayers : MapLayersBase, IDisposable
{
    /// <summary>
    /// Shared by every instance and set once in the static constructor; each layer takes one of
    /// these as its default style.
    /// </summary>
    protected static readonly IStyle AirportOutlineStyle;
    protected static readonly IStyle ParkingOutlineStyle;
    protected static readonly IStyle RunwayOutlineStyle;
    protected static readonly LabelStyle LabelStyle;

    private readonly WritableLayer _airportLayer;
    private readonly WritableLayer _parkingLayer;
    private readonly WritableLayer _runwaysLayer;
    
    /// <summary>
    /// Registers the layers on the map at construction, so drawing later only has to add features
    /// to them.
    /// </summary>
    public SceneryLayers(Mapsui.Map map, Navigator navigator) : base(map, navigator)
    {
        _airportLayer = new WritableLayer
        {
            Name = "Airports",
            Style = AirportOutlineStyle
        };
        _parkingLayer = new WritableLayer
        {
            Name = "Parking",
            Style = ParkingOutlineStyle
        };
        _runwaysLayer = new WritableLayer
        {
            Name = "Runways",
            Style = RunwayOutlineStyle
        };

        // Layers render in the order they are added, so runways paint over parking, and parking
        // paints over the airport outline, whatever order the Draw methods run in.
        Map.Layers.Add(_airportLayer);
        Map.Layers.Add(_parkingLayer);
        Map.Layers.Add(_runwaysLayer);
    }
    
    /// <summary>
    /// Disposes the three layers this instance created; the map itself is left to its owner.
    /// </summary>
    public void Dispose()
    {
        _airportLayer.Dispose();
        _parkingLayer.Dispose();
        _runwaysLayer.Dispose();
    }

    /// <summary>
    /// Only this entry point refreshes the map. A caller that uses DrawAirportOutline alone must
    /// refresh the map itself.
    /// </summary>
    public void DrawAirportFeatures(Airport airport)
    {
        DrawParkingFeatures(airport);
        DrawRunwayFeatures(airport);
        
        DrawAirportOutline(airport);
        
        Map.RefreshGraphics();
    }
    
    /// <summary>
    /// Adds nothing when the airport has no bounds; a second call for the same airport adds a
    /// second outline.
    /// </summary>
    public void DrawAirportOutline(Airport airport)
    {
        if (airport.Bounds == null) return;

        // The copy is what gets projected, so airport.Bounds keeps its EPSG:4326 coordinates for
        // later draws.
        List<IFeature> features = [new GeometryFeature(airport.Bounds.Copy())];
        
        new Projection().Project("EPSG:4326", "EPSG:3857", features);

        _airportLayer.AddRange(features);
    }
    
    private void DrawParkingFeatures(Airport airport)
    {
        List<IFeature> features = [];
        
        Projection projection = new();

        foreach (Gate gate in airport.Gates)
        {
            // Gates with no bounds or empty bounds get neither a shape nor a label.
            if (gate.Bounds == null || gate.Bounds.IsEmpty) continue;
            
            GeometryFeature geometryFeature = new(gate.Bounds.Copy());
            projection.Project("EPSG:4326", "EPSG:3857", geometryFeature);
            features.Add(geometryFeature);
            
            features.Add(CreateLabel(gate.Location, gate.Name));
        }

        _parkingLayer.AddRange(features);
    }
    
    private void DrawRunwayFeatures(Airport airport)
    {
        List<IFeature> features = [];
        
        Projection projection = new();

        foreach (Runway runway in airport.Runways)
        {
            // Runways without usable bounds are skipped entirely, label included.
            if (runway.Bounds == null || runway.Bounds.IsEmpty) continue;
            
            // A polygon larger than 1 square unit is added as stored, projected like the others.
            if (runway.Bounds is { IsEmpty: false } && runway.Bounds.Area > 1)
            {
                GeometryFeature geometryFeature = new(runway.Bounds.Copy());
                projection.Project("EPSG:4326", "EPSG:3857", geometryFeature);
                features.Add(geometryFeature);
            }
            else
            {
                // For bounds with area of at most 1, a shape is built from the start point and
                // true heading, with the width widened by 30 feet (a 150 ft runway passes 180 ft)
                // and half the runway length.
                GeometryFeature geometryFeature = new(LatLonQuadrilateral
                    .ForRunway(runway.StartLocation, runway.HeadingTrue, runway.Width + Length.FromFeet(30), runway.Length / 2)
                    .ToPolygon());
                projection.Project("EPSG:4326", "EPSG:3857", geometryFeature);
                features.Add(geometryFeature);
            }

            // The label uses the runway's own ToString and sits at the start location, not the
            // centre.
            features.Add(CreateLabel(runway.StartLocation, runway.ToString()!));
        }

        _runwaysLayer.AddRange(features);
    }

    protected IFeature CreateAirportLabel(Airport airport)
    {
        return CreateLabel(airport.Location, airport.ICAO);
    }
    
    /// <summary>
    /// Returns a point feature whose vector symbol is fully transparent and has zero width, so only
    /// the text shows.
    /// </summary>
    protected IFeature CreateLabel(LatLonPoint location, string text)
    {
        // The shared LabelStyle is copied for each label so that setting Text never changes the
        // static template.
        PointFeature pinFeature = new(location.ToMPoint())
        {
            Styles =
            [
                new VectorStyle
                {
                    Fill = new Brush(Color.Transparent),
                    Outline = new Pen()
                    {
                        Color = Color.Transparent,
                        Width = 0
                    }
                },
                new LabelStyle(LabelStyle)
                {
                    Text = text
                }
            ]
        };
        
        return pinFeature;
    }

    /// <summary>
    /// DataHasChanged after each Clear tells Mapsui that the layer's contents changed, so the
    /// emptied layers are redrawn.
    /// </summary>
    public void ClearAll()
    {
        _airportLayer.Clear();
        _airportLayer.DataHasChanged();
        
        _parkingLayer.Clear();
        _parkingLayer.DataHasChanged();
        
        _runwaysLayer.Clear();
        _runwaysLayer.DataHasChanged();
    }

    /// <summary>
    /// Fills and outlines use alpha 128, about half opacity, so the imagery stays visible under the
    /// shapes; the label border has alpha 0.
    /// </summary>
    static SceneryLayers()
    {
        AirportOutlineStyle = new VectorStyle
        {
            Fill = new Brush(new Color(252, 244, 244, 128)),
            Outline = new Pen
            {
                Color = new Color(223, 146, 146, 128),
                Width = 1,
                PenStyle = PenStyle.Solid,
                PenStrokeCap = PenStrokeCap.Round
            }
        };

        ParkingOutlineStyle = new VectorStyle
        {
            Fill = new Brush(new Color(227, 255, 208, 128)),
            Outline = new Pen
            {
                Color = new Color(119, 195, 75, 128),
                Width = 1,
                PenStyle = PenStyle.Solid,
                PenStrokeCap = PenStrokeCap.Round
            }
        };
        
        RunwayOutlineStyle = new VectorStyle
        {
            Fill = new Brush(new Color(171, 219, 227, 128)),
            Outline = new Pen
            {
                Color = new Color(30, 129, 176, 128),
                Width = 1,
                PenStyle = PenStyle.Solid,
                PenStrokeCap = PenStrokeCap.Round
            }
        };
        
        LabelStyle = new LabelStyle
        {
            Font =
            {
                Size = 10,
                Bold = false
            },
            CornerRounding = 1,
            HorizontalAlignment = LabelStyle.HorizontalAlignmentEnum.Center,
            VerticalAlignment = LabelStyle.VerticalAlignmentEnum.Center,
            BorderColor = new Color(33, 135, 171, 0),
            BackColor = new Brush(new Color(37, 150, 190, 128)),
            ForeColor = Color.White,
            Enabled = true
        };
    }
}
