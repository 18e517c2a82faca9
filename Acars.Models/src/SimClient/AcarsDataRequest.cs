/*
 * Holds one telemetry sample from the simulator: position, attitude, altitudes, speeds, weights,
 * engine and control state and light switches, plus the timestamps from AcarsRequest. Derived
 * properties combine the raw fields: Location builds a cached LatLonPoint, the engine properties
 * check fuel flow and N2 for each index below EngineCount, and the light properties read and write
 * the Features dictionary. Equals compares only coordinates, which AcarsDataTimeSeries uses to
 * skip repeated positions, and ToString writes the sample as compact JSON.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json;
using System.Text.Json.Serialization;
using Acars.Models.SimClient.Enums;
using FastCloner.SourceGenerator.Shared;
using Macross.Json.Extensions;
using BRILEVIO.Utilities.GeoUtils;
using BRILEVIO.Utilities.Json;

namespace Acars.Models.SimClient;

/// <summary>
/// Marked for Entity Framework complex-type mapping and for the FastCloner source generator, so the
/// sample can be stored inline in an owning entity and cloned.
/// </summary>
[ComplexType]
[FastClonerClonable]
public class AcarsDataRequest : AcarsRequest
{
    private LatLonPoint                 _cachedLocation;

    public bool                         IsFilled             { get; set; }
    public bool                         Paused               { get; set; }
    public bool                         Replay               { get; set; }
    public double                       Latitude             { get; set; }
    public double                       Longitude            { get; set; }
    /// <summary>
    /// Starts as true, so a sample whose flag is never set reads as on the ground;
    /// AcarsDataBuffer's landing-rate and bounce logic depend on this flag.
    /// </summary>
    public bool                         OnGround             { get; set; } = true;
    public double                       Pitch                { get; set; }
    public double                       Bank                 { get; set; }
    public int                          Heading              { get; set; }
    public int                          HeadingMagnetic      { get; set; }
    public double                       MagVar               { get; set; }
    public UnitsNet.Length              GroundAltitude       { get; set; }
    public UnitsNet.Length              PlaneAltitude        { get; set; }
    public UnitsNet.Speed               GroundSpeed          { get; set; }
    public UnitsNet.Speed               IndicatedAirspeed    { get; set; }
    public UnitsNet.Speed               AirspeedRedline      { get; set; }
    public UnitsNet.Speed               VerticalSpeed        { get; set; }
    public UnitsNet.Speed               VerticalSpeedTouchdown { get; set; }
    public bool                         UnlimitedFuel        { get; set; }
    public UnitsNet.Mass                FuelQuantity         { get; set; }
    public UnitsNet.Mass                TotalWeight          { get; set; }
    public UnitsNet.Mass                PayloadWeight        { get; set; }
    public UnitsNet.Mass                EmptyWeight          { get; set; }
    public UnitsNet.Mass                ZeroFuelWeight       { get; set; }
    public bool                         ParkBrake            { get; set; }
    public double                       SimRate              { get; set; }
    public UnitsNet.Speed               SimGroundSpeed       { get; set; }
    public bool                         SlewActive           { get; set; }
    public bool                         GearUp               { get; set; }
    public bool                         OverspeedWarning     { get; set; }
    public bool                         StallWarning         { get; set; }
    public double                       GForce               { get; set; }
    public double                       GForceTouchDown      { get; set; }
    
    public EngineType                   EngineType           { get; set; }
    public short                        EngineCount          { get; set; }
    public double                       N1Percent            { get; set; }
    public UnitsNet.RotationalSpeed     EngineRpm            { get; set; }
    public UnitsNet.RotationalSpeed     EngineMaxRpm         { get; set; }
    public double                       ThrottlePct          { get; set; }
    public double                       Engine1ThrottlePct   { get; set; }
    public double                       Engine2ThrottlePct   { get; set; }
    public double                       Engine3ThrottlePct   { get; set; }
    public double                       Engine4ThrottlePct   { get; set; }
    public int                          Flaps                { get; set; }
    public bool                         SpoilersArmed        { get; set; }
    public double                       SpoilerPosition      { get; set; }
    
    // Dynamic lights dictionary
    public Dictionary<AircraftFeature, bool?> Features       { get; set; } = [];
    
    // Lights
    public bool                         BeaconLights
    {
        // A missing key and a null value both read as false, and only a stored true reads as true.
        // The setter adds or overwrites the key, so after any set the entry is non-null. The other
        // light properties follow the same pattern with their own key.
        get => Features.TryGetValue(AircraftFeature.BeaconLights, out var value) && value == true;
        set => Features[AircraftFeature.BeaconLights] = value;
    }

    public bool                         NavigationLights
    {
        get => Features.TryGetValue(AircraftFeature.NavigationLights, out var value) && value == true;
        set => Features[AircraftFeature.NavigationLights] = value;
    }

    public bool                         StrobeLights
    {
        get => Features.TryGetValue(AircraftFeature.StrobeLights, out var value) && value == true;
        set => Features[AircraftFeature.StrobeLights] = value;
    }

    public bool                         LandingLights
    {
        get => Features.TryGetValue(AircraftFeature.LandingLights, out var value) && value == true;
        set => Features[AircraftFeature.LandingLights] = value;
    }

    public bool                         LogoLights
    {
        get => Features.TryGetValue(AircraftFeature.LogoLights, out var value) && value == true;
        set => Features[AircraftFeature.LogoLights] = value;
    }

    public bool                         TaxiLights
    {
        get => Features.TryGetValue(AircraftFeature.TaxiLights, out var value) && value == true;
        set => Features[AircraftFeature.TaxiLights] = value;
    }

    public bool                         WingLights
    {
        get => Features.TryGetValue(AircraftFeature.WingLights, out var value) && value == true;
        set => Features[AircraftFeature.WingLights] = value;
    }

    // Engines
    public float[]                      EngineN2Percent      { get; set; } = [];
    public UnitsNet.MassFlow[]          EngineFuelFlow       { get; set; } = [];
    public double[]                     Throttles            { get; set; } = [];

    // Transponder
    public uint                         TransponderCode      { get; set; }

    public bool SimInactive => Paused || Replay || SlewActive;

    /// <summary>
    /// Excluded from JSON, so serialization and ToString carry only Latitude and Longitude, not
    /// this derived point.
    /// </summary>
    [JsonIgnore]
    public LatLonPoint Location
    {
        get
        {
            // Once the cached point reports IsFilled it is returned unchanged, so Latitude or
            // Longitude assigned after that are not reflected here.
            if (_cachedLocation.IsFilled) return _cachedLocation;
            _cachedLocation = new LatLonPoint(Latitude, Longitude);
            return _cachedLocation;
        }
    }

    public double EngineN2Average
    {
        get
        {
            // Divides by EngineCount rather than the array length; for example, EngineCount 2 with
            // N2 values 80.0 and 81.5 gives 161.5 / 2 = 80.75, rounded to two decimals. Zero
            // engines or an empty array give 0.
            if (EngineCount == 0 || EngineN2Percent.Length == 0) return 0;
            double sum = 0;
            for (var i = 0; i < EngineCount; i++)
                sum += EngineN2Percent[i];
            return Math.Round(sum / EngineCount, 2);
        }
    }

    public bool AnyEnginesRunning
    {
        get
        {
            if (EngineCount == 0) return false;
            // Indices 0 to 3 are checked one by one and any higher ones in the loop; the first
            // running engine ends the search with true.
            if (EngineCount >= 1 && IsEngineRunning(0)) return true;
            if (EngineCount >= 2 && IsEngineRunning(1)) return true;
            if (EngineCount >= 3 && IsEngineRunning(2)) return true;
            if (EngineCount >= 4 && IsEngineRunning(3)) return true;
            for (var i = 4; i < EngineCount; i++)
                if (IsEngineRunning(i)) return true;
            return false;
        }
    }
    
    public bool AllEnginesRunning
    {
        get
        {
            // Zero engines counts as not all running; otherwise the first engine that fails
            // IsEngineRunning returns false.
            if (EngineCount == 0) return false;
            if (EngineCount >= 1 && !IsEngineRunning(0)) return false;
            if (EngineCount >= 2 && !IsEngineRunning(1)) return false;
            if (EngineCount >= 3 && !IsEngineRunning(2)) return false;
            if (EngineCount >= 4 && !IsEngineRunning(3)) return false;
            for (var i = 4; i < EngineCount; i++)
                if (!IsEngineRunning(i)) return false;
            return true;
        }
    }

    public bool IsEngineGettingFuel(int index)
    {
        // Flow counts as fuel when the engine's flow in pounds per hour exceeds the value
        // EngineType.GetFuelStartForEngineType returns; an empty flow array, zero engines or an
        // index at or past EngineCount give false.
        if (EngineFuelFlow.Length == 0) return false;
        if (EngineCount == 0 || index >= EngineCount) return false;
        return EngineFuelFlow[index].PoundsPerHour > EngineType.GetFuelStartForEngineType();
    }
    
    public bool IsEngineRunning(int index)
    {
        // Running needs the index below EngineCount, fuel flowing per IsEngineGettingFuel, a
        // non-empty N2 array, and N2 at that index strictly above the value from
        // GetFuelStartForEngineType.
        if (EngineCount == 0 || index >= EngineCount) return false;
        if (!IsEngineGettingFuel(index) || EngineN2Percent.Length == 0) return false;
        if (!IsEngineGettingFuel(index) || EngineN2Percent[index] < EngineType.GetFuelStartForEngineType()) return false;
        if (!IsEngineGettingFuel(index) || EngineN2Percent[index] <= EngineType.GetFuelStartForEngineType()) return false;
        return true;
    }

    /// <summary>
    /// Compares only the coordinates with exact double equality. It overloads rather than overrides
    /// object.Equals, so collections using default equality won't call it; AcarsDataTimeSeries.Add
    /// calls it directly.
    /// </summary>
    public bool Equals(AcarsDataRequest acars) => acars.Latitude == Latitude && acars.Longitude == Longitude;
    
    /// <summary>
    /// Location is left out by its JsonIgnore.
    /// </summary>
    public override string ToString() => JsonSerializer.Serialize(this, NsJson.CompactOptions);
}
