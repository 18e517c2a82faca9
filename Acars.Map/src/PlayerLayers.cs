/*
 * Draws a player's flight on a Mapsui map using four layers: the planned route line, its airport
 * and waypoint markers, the track actually flown, and an animated aircraft marker. LoadPirep
 * clears everything, draws the PIREP's flight plan, and fills the flown vertices from its
 * telemetry log entries. Live telemetry then arrives through Telemetry_OnPositionUpdate, which
 * moves the marker and extends the flown track. Both paths share the same vertex collection. The
 * bounding boxes they record can be passed to CenterOnBoundingBox, while CenterOnPlayer uses the
 * newest stored vertex.
 */
using System.Collections.ObjectModel;
using Acars.Map.Layers;
using Acars.Models.Client;
using Acars.Models.Client.Enums;
using Acars.Models.Events;
using Acars.Models.SimClient;
using Mapsui;
using Mapsui.Animations;
using Mapsui.Extensions;
using Mapsui.Layers;
using Mapsui.Layers.AnimatedLayers;
using Mapsui.Nts;
using Mapsui.Projections;
using Mapsui.Styles;
using Mapsui.Styles.Thematics;
using Serilog;
using UnitsNet;
using ZLinq;
using LatLonPoint = BRILEVIO.Utilities.GeoUtils.LatLonPoint;
using RouteFactory = BRILEVIO.Utilities.GeoUtils.RouteFactory;

namespace Acars.Map;

public class PlayerLayers : MapLayersBase
{
    /// <summary>
    /// Indexes into _flightPlanLayer; the plan line and the plan markers live in separate layers
    /// and are cleared separately.
    /// </summary>
    private const int FlightPlanLine = 0;
    private const int FlightPlanPoints = 1;
    private readonly WritableLayer[] _flightPlanLayer;
    private readonly WritableLayer _playerFlownLineLayer;
    private readonly ObservableCollection<MPoint> _playerFlownVertices;
    private readonly PlayerLocationLayer _playerLocationLayer;
    /// <summary>
    /// Admits one position update at a time; a caller arriving during an update is not queued but
    /// dropped (see Telemetry_OnPositionUpdate).
    /// </summary>
    private readonly SemaphoreSlim SemaphoreSlim = new(1, 1);
    /// <summary>
    /// Milliseconds; used both as the marker's animation duration and as the centering animation
    /// length in CenterOn.
    /// </summary>
    public const int UpdatePeriod = 1000;
    private GeometryFeature _playerFlownLineFeature;
    protected static readonly IStyle FlightPathStyle;
    protected static readonly List<IStyle> FlightPlanStyle;
    protected static readonly List<IStyle> AirportStyle;
    protected static readonly List<IStyle> WaypointStyle;

    public PlayerLayers(Mapsui.Map map, Navigator navigator) : base(map, navigator)
    {
        _playerFlownVertices = [];
        _playerLocationLayer = new PlayerLocationLayer();
        // The animated layer moves the aircraft marker linearly between successive positions over
        // UpdatePeriod ms, so each update glides rather than jumps.
        AnimatedPointLayer playerPositionLayer = new(_playerLocationLayer)
        {
            Name = "Player Position",
            AnimationDuration = UpdatePeriod,
            Style = CreatePlayerPositionStyle(),
            Easing = Easing.Linear
        };

        _flightPlanLayer =
        [
            new WritableLayer
            {
                Name = "FlightPlanLine",
                Style = null
            },
            new WritableLayer
            {
                Name = "FlightPlanPoints",
                Style = null
            }
        ];
        _playerFlownLineFeature = new GeometryFeature();
        _playerFlownLineLayer = new WritableLayer
        {
            Name = "playerPositionLayer",
            Style = FlightPathStyle
        };

        // Mapsui draws layers in list order, so plan markers sit at the bottom, the plan line over
        // them, the flown track above that, and the aircraft on top.
        Map.Layers.Add(_flightPlanLayer[FlightPlanPoints]);
        Map.Layers.Add(_flightPlanLayer[FlightPlanLine]);
        Map.Layers.Add(_playerFlownLineLayer);
        Map.Layers.Add(playerPositionLayer);
    }

    public MRect? FlightPlanBoundingBox { get; set; }
    public MRect? FlownRouteBoundingBox { get; set; }
    public bool HasPirep { get; set; }

    /// <summary>
    /// ThemeStyle calls GetAircraftIconForFeature for each feature at render time, so the icon is
    /// chosen per feature rather than fixed.
    /// </summary>
    private static ThemeStyle CreatePlayerPositionStyle()
    {
        return new ThemeStyle(GetAircraftIconForFeature!);
    }

    public void LoadPirep(Pirep pirep)
    {
        // Clears everything, which also resets HasPirep to false; the line below sets it true
        // after this call.
        ClearAll();
        HasPirep = true;
        if (pirep.FlightPlan is not null)
        {
            try
            {
                LoadFlightPlan(pirep.FlightPlan);
            }
            catch (Exception e)
            {
                Log.Error(e, "Error loading flightplan to map");
            }
        }

        LoadFlownRoute(pirep);
    }

    public void LoadFlownRoute(Pirep pirep)
    {
        // Only Telemetry log entries supply track points; they are appended to any vertices
        // already stored, so after LoadPirep's ClearAll the collection holds just this PIREP's
        // track.
        foreach (var vertex in pirep.Acars.Snapshot()
                     .AsValueEnumerable()
                     .Where(x => x.LogType == AcarsLogType.Telemetry)
                     .Select(telem => telem.AcarsData.Location.ToMPoint()).ToList())
        {
            _playerFlownVertices.Add(vertex);
        }
    }

    public void LoadFlightPlan(FlightPlan flightPlan)
    {
        // The old plan is removed first, so a plan lacking either airport leaves no plan drawn and
        // FlightPlanBoundingBox unchanged.
        Map.ClearCache();
        _flightPlanLayer[FlightPlanLine].Clear();
        _flightPlanLayer[FlightPlanPoints].Clear();
        List<IFeature> features = [];
        List<LatLonPoint> waypoints = [];

        if (flightPlan.DepartureAirport == null || flightPlan.ArrivalAirport == null)
        {
            return;
        }

        LatLonPoint depLocation = new(flightPlan.DepartureAirport.Location.Latitude,
            flightPlan.DepartureAirport.Location.Longitude);
        LatLonPoint arrLocation = new(flightPlan.ArrivalAirport.Location.Latitude,
            flightPlan.ArrivalAirport.Location.Longitude);
        waypoints.Add(new LatLonPoint(depLocation.Latitude, depLocation.Longitude));

        // Route points at exactly 0,0 are treated as having no position and left out of the line;
        // for example, departure, one point at 0,0, one valid fix and arrival give a three-point
        // line.
        foreach (RoutePoint rp in flightPlan.Points)
        {
            if (rp is not null && rp.Latitude == 0 && rp.Longitude == 0)
            {
                continue;
            }

            waypoints.Add(new LatLonPoint(rp.Latitude, rp.Longitude));
        }

        waypoints.Add(new LatLonPoint(arrLocation.Latitude, arrLocation.Longitude));

        // The waypoints are expanded into a great-circle path, and the result is split where it
        // crosses the antimeridian so the line does not wrap across the whole map.
        GeometryFeature flightPlanLineFeature = new(
            MapUtils.SplitLineForIdl(RouteFactory.GetGreatCircleRoute(waypoints, true)
                .Select(x => x.ToMPoint()).ToArray())
        ) { Styles = FlightPlanStyle };

        features.Add(flightPlanLineFeature);
        _flightPlanLayer[FlightPlanLine].Add(flightPlanLineFeature);

        MPoint departureWiPoint = SphericalMercator.FromLonLat(depLocation.Longitude, depLocation.Latitude).ToMPoint();
        MPoint arrivalWiPoint = SphericalMercator.FromLonLat(arrLocation.Longitude, arrLocation.Latitude)
            .ToMPoint();
        // Each marker stores a label feature under the MouseOverFeature key; that label is not
        // added to any layer here.
        PointFeature waypointFeature = new(departureWiPoint)
        {
            Styles = AirportStyle,
            ["MouseOverFeature"] = CreateOverlayFeature(departureWiPoint, flightPlan.DepartureAirportICAO)
        };
        features.Add(waypointFeature);
        _flightPlanLayer[FlightPlanPoints].Add(waypointFeature);
        foreach (var rp in flightPlan.Points)
        {
            var routePointMp = SphericalMercator.FromLonLat(rp.Longitude, rp.Latitude).ToMPoint();
            PointFeature routePointFeature = new PointFeature(routePointMp)
            {
                Styles = WaypointStyle,
                ["MouseOverFeature"] = CreateOverlayFeature(routePointMp, rp.Name)
            };
            features.Add(routePointFeature);
            _flightPlanLayer[FlightPlanPoints].Add(routePointFeature);
        }

        PointFeature arrivalAirportFeature = new(arrivalWiPoint)
        {
            Styles = AirportStyle,
            ["MouseOverFeature"] = CreateOverlayFeature(arrivalWiPoint, flightPlan.ArrivalAirportICAO)
        };

        features.Add(arrivalAirportFeature);
        _flightPlanLayer[FlightPlanPoints].Add(arrivalAirportFeature);

        _flightPlanLayer[FlightPlanPoints].DataHasChanged();

        // The box covers the line and every marker, so it spans the whole plan.
        FlightPlanBoundingBox = GetBoundingBox(features);
    }

    public void Telemetry_OnPositionUpdate(TelemetryEvent ev)
    {
        // Wait(0) does not block: if an earlier update still holds the semaphore, this event is
        // discarded rather than waited for.
        if (!SemaphoreSlim.Wait(0))
        {
            return;
        }

        try
        {
            if (ev.LogType != AcarsLogType.Telemetry)
            {
                return;
            }

            AddToPlayerPosition(ev.Data);
        }
        finally
        {
            SemaphoreSlim.Release();
        }
    }

    protected void AddToPlayerPosition(AcarsDataRequest data)
    {
        LatLonPoint latLon = data.Location;
        // A 0,0 fix is taken as no position and ignored completely, neither moving the marker nor
        // extending the track.
        if (latLon.Latitude == 0 && latLon.Longitude == 0)
        {
            return;
        }

        _playerLocationLayer.UpdatePlayerPosition(data.Location, data.Heading);
        MPoint vertex = data.Location.ToMPoint();
        // The line is rebuilt from the vertices stored before this fix is appended, so the drawn
        // track lags the marker by one point until the next update.
        _playerFlownLineFeature =
            new(MapUtils.SplitLineForIdl([.. _playerFlownVertices])); // new points to split points at idl
        _playerFlownLineLayer.Clear();
        _playerFlownLineLayer.Add(_playerFlownLineFeature);
        // Once two vertices exist, a repeated position is not stored again; in that case the layer
        // is not flagged as changed and the bounding box stays as it was.
        if (_playerFlownVertices.Count > 1 && _playerFlownVertices.Last() == vertex)
        {
            return;
        }

        _playerFlownVertices.Add(vertex);
        _playerFlownLineLayer.DataHasChanged();
        // This is the extent of the feature built above, which does not yet include the vertex
        // just added.
        FlownRouteBoundingBox = _playerFlownLineFeature?.Extent;
    }

    protected IFeature CreateOverlayFeature(MPoint point, string text)
    {
        // The callers already pass converted map coordinates, so the point is used as given.
        PointFeature lookFeature = new(point);
        // The label is left-aligned, with a transparent background, white text and a 1-pixel black
        // halo so it reads on light and dark map areas.
        lookFeature.Styles.Add(new LabelStyle
        {
            Text = text,
            HorizontalAlignment = LabelStyle.HorizontalAlignmentEnum.Left,
            BackColor = new Brush(Color.Transparent),
            ForeColor = Color.White,
            Halo = new Pen(Color.Black, 1),
            Offset = new Offset(-1.5, -1.5)
        });

        return lookFeature;
    }

    public void CenterOnBoundingBox(MRect boundingBox)
    {
        // Fits the box to the view width and animates over 50 ms with linear easing.
        Navigator.ZoomToBox(boundingBox, MBoxFit.FitWidth, 50, Easing.Linear);
    }

    /// <summary>
    /// Does nothing until at least one vertex exists; unlike CenterOn, it does not zoom by default.
    /// </summary>
    public void CenterOnPlayer(bool animated = true, bool shouldZoom = false)
    {
        if (_playerFlownVertices.Count == 0)
        {
            return;
        }

        MPoint point = _playerFlownVertices.Last();

        CenterOn(point, animated, shouldZoom);
    }

    public void CenterOn(MPoint point, bool animated = true, bool shouldZoom = true)
    {
        // A duration of -1 is passed when not animated; otherwise the move lasts UpdatePeriod ms.
        Navigator.CenterOn(point, animated ? (long)UpdatePeriod : -1,
            Easing.Linear);
        if (!shouldZoom)
        {
            return;
        }

        // Zooms to the resolution at which 400 nautical miles fit, as computed by
        // MapConfig.DistanceToResolution for the current navigator.
        int targetResolution = MapConfig.DistanceToResolution(Navigator, Length.FromNauticalMiles(400));
        Navigator.ZoomTo(targetResolution);
    }

    public void ClearAll()
    {
        _flightPlanLayer[FlightPlanLine].Clear();
        _flightPlanLayer[FlightPlanPoints].Clear();

        // The layer that draws the flown track is cleared along with its stored vertices.
        _playerFlownLineLayer.Clear();
        _playerFlownLineFeature = new GeometryFeature();
        _playerFlownVertices.Clear();
        FlownRouteBoundingBox = null;
        FlightPlanBoundingBox = null;
        HasPirep = false;
    }

    /// <summary>
    /// Builds the shared styles once for all instances.
    /// </summary>
    static PlayerLayers()
    {
        FlightPathStyle = new StyleCollection
        {
            Styles = new Collection<IStyle>
            {
                new VectorStyle
                {
                    Outline = new Pen
                    {
                        Color = Color.Black,
                        Width = 1
                    },
                    Line = new Pen
                    {
                        Color = Color.White,
                        Width = 3,
                        StrokeMiterLimit = 20,
                        StrokeJoin = StrokeJoin.Round
                    }
                }
            }
        };

        // The wider black pen is listed before the yellow one, so the yellow line is drawn over it
        // and shows a 1-unit black edge on each side.
        FlightPlanStyle =
        [
            new VectorStyle
            {
                Line = new Pen
                {
                    Color = Color.Black,
                    Width = 6,
                    StrokeJoin = StrokeJoin.Bevel
                }
            },
            new VectorStyle
            {
                Line = new Pen
                {
                    Color = Color.Yellow,
                    Width = 4,
                    StrokeJoin = StrokeJoin.Round
                }
            }
        ];

        AirportStyle =
        [
            new ImageStyle
            {
                // Airport icons are drawn at half size and rotated 45 degrees; the waypoint icons
                // below are smaller and unrotated.
                Image = GetResourcePath("airport.svg"),
                SymbolScale = 0.5,
                SymbolRotation = 45
            }
        ];

        WaypointStyle =
        [
            new ImageStyle
            {
                Image = GetResourcePath("waypoint.svg"),
                SymbolScale = 0.4
            }
        ];
    }
}
