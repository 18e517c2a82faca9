/*
 * Shows other pilots' flights as aircraft icons on one Mapsui layer. UpdateRemoteFlights replaces
 * the layer's contents with one marker per flight that has an aircraft. Each marker uses an icon
 * picked from the flight's heading and carries a multi-line label feature, and a bounding box is
 * recorded over all markers. ClearAll empties the layer and Dispose releases it.
 */
using Acars.Map.Layers;
using Acars.Models.Remote;
using Mapsui;
using Mapsui.Extensions;
using Mapsui.Layers;
using Mapsui.Projections;
using Mapsui.Styles;

namespace Acars.Map;

public class RemoteMapLayers : MapLayersBase, IDisposable
{
    private readonly WritableLayer
        _aircraftLayer;

    public RemoteMapLayers(Mapsui.Map map, Navigator navigator) : base(map, navigator)
    {
        _aircraftLayer = new WritableLayer
        {
            Name = "RemoteFlights",
            Style = null
        };

        map.Layers.Add(_aircraftLayer);
    }

    public MRect? RemoteFlightsBoundingBox { get; set; }

    public void Dispose()
    {
        _aircraftLayer.Dispose();
    }

    public void UpdateRemoteFlights(List<RemotePirep> flights)
    {
        _aircraftLayer.Clear();
        // An empty list still signals a redraw so old markers disappear, but
        // RemoteFlightsBoundingBox keeps its previous value.
        if (flights.Count == 0)
        {
            _aircraftLayer.DataHasChanged();
            return;
        }

        List<IFeature> features = [];
        foreach (RemotePirep flight in flights)
        {
            MPoint point = SphericalMercator.FromLonLat(flight.Position.Longitude, flight.Position.Latitude)
                .ToMPoint();
            // A flight without an aircraft gets no label and is skipped, so it has no marker
            // either; for example, three flights with one lacking an aircraft give two markers and
            // a box around those two.
            IFeature? flightFeature = CreateOverlayFeature(point, flight);
            if (flightFeature is null)
            {
                continue;
            }

            PointFeature pointFeature = new(point)
            {
                Styles = { GetAircraftIcon(flight.Position.Heading) },
                ["MouseOverFeature"] = flightFeature
            };
            features.Add(pointFeature);
            _aircraftLayer.Add(pointFeature);
        }

        if (features.Count > 0)
        {
            RemoteFlightsBoundingBox = GetBoundingBox(features);
        }

        _aircraftLayer.DataHasChanged();
    }

    protected IFeature? CreateOverlayFeature(MPoint point, RemotePirep flight)
    {
        if (flight.Aircraft == null)
        {
            return null; // dont plot if no aircraft
        }

        // The label has four lines: user ident and name; airline ICAO joined to the flight number,
        // then aircraft name; altitude and ground speed; departure and arrival ICAO.
        var text =
            $"{flight.User.Ident} {flight.User.Name}\n{flight.Airline.ICAO}{flight.FlightNumber} {flight.Aircraft.Name}\n{flight.Position.Altitude} {flight.Position.GroundSpeed}\n{flight.DepartureIcao} {flight.ArrivalIcao}";
        PointFeature remotePilotFeature = new(point);
        remotePilotFeature.Styles.Add(new LabelStyle
        {
            Text = text,
            HorizontalAlignment = LabelStyle.HorizontalAlignmentEnum.Left,
            BackColor = new Brush(Color.Transparent),
            ForeColor = Color.White,
            Halo = new Pen(Color.Black, 1),
            Offset = new Offset(0, 1)
        });

        return remotePilotFeature;
    }

    /// <summary>
    /// RemoteFlightsBoundingBox is not reset here.
    /// </summary>
    public void ClearAll()
    {
        _aircraftLayer.Clear();
        _aircraftLayer.DataHasChanged();
    }
}
