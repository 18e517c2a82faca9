using System.Collections.Generic;
using Reinforced.Typings.Attributes;

namespace Acars.Models.Dto
{
    /// <summary>
    /// Shape of an imported dispatch plan. Every nested object and list starts non-null, so a
    /// partly filled import still gives the front end empty values instead of null.
    /// </summary>
    [TsInterface(Name = "SimBriefFlightPlan", AutoI = false, Namespace = "Acars")]
    [TsFile("types/types.d.ts")]
    public class SimBriefFlightPlanDto
    {
        /// <summary>
        /// The version of this data structure.
        /// </summary>
        public double version { get; set; }

        /// <summary>
        /// The UTC timestamp of when this OFP was generated. 
        /// </summary>
        public int generated { get; set; }

        /// <summary>
        /// Parameters/information about the user and generated flt plan.
        /// </summary>
        public SimBriefMetaDto meta { get; set; } = new();

        /// <summary>
        /// General information about this flt plan.
        /// </summary>
        public SimBriefGeneralDto general { get; set; } = new();

        /// <summary>
        /// Origination airport information.
        /// </summary>
        public SimBriefLocationDto origin { get; set; } = new();

        /// <summary>
        /// Destination airport information.
        /// </summary>
        public SimBriefLocationDto destination { get; set; } = new();

        /// <summary>
        /// Primary alternate airport information.
        /// </summary>
        public SimBriefLocationDto alternate { get; set; } = new();

        /// <summary>
        /// Takeoff alternate airport code.
        /// </summary>
        public string takeoffAltn { get; set; } = "";

        /// <summary>
        /// Enroute alternate airport code.
        /// </summary>
        public string enrouteAltn { get; set; } = "";

        /// <summary>
        /// The navigation log.
        /// </summary>
        public SimBriefNavLogDto navlog { get; set; } = new();

        /// <summary>
        /// The ATC remarks.
        /// </summary>
        public SimBriefAtcDto atc { get; set; } = new();

        /// <summary>
        /// The aircraft information for this flt plan.
        /// </summary>
        public SimbriefAircraftDto aircraft { get; set; } = new();

        /// <summary>
        /// Fuel information for this flt plan.
        /// </summary>
        public SimBriefFuelDto fuel { get; set; } = new();

        /// <summary>
        /// Time information for this flt plan.
        /// </summary>
        public SimBriefTimesDto times { get; set; } = new();

        /// <summary>
        /// Weight information for this flt plan.
        /// </summary>
        public SimBriefWeightsDto weights { get; set; } = new();

        /// <summary>
        /// Free text plan text (as supplied by user).
        /// </summary>
        public List<string> text { get; set; } = new();

        /// <summary>
        /// Flight plan type (V=VFR, I=IFR).
        /// </summary>
        public string type { get; set; } = "";
    }

    /// <summary>
    /// The TypeScript name SimBriefParams differs from the C# class name, so the front end must
    /// refer to it by that name.
    /// </summary>
    [TsInterface(Name = "SimBriefParams", AutoI = false, Namespace = "Acars")]
    [TsFile("types/types.d.ts")]
    public class SimBriefMetaDto
    {
        /// <summary>
        /// The unique id for this request.
        /// </summary>
        public int requestId { get; set; }

        /// <summary>
        /// The user's ID on SimBrief.com.
        /// </summary>
        public int userId { get; set; }

        /// <summary>
        /// The timestamp of which this flight plan was generated.
        /// </summary>
        public int timeGenerated { get; set; }

        /// <summary>
        /// The OFP layout for this flight plan.
        /// </summary>
        public string ofpLayout { get; set; } = "";

        /// <summary>
        /// The airac (Aeronatical Information Regulation And Control) code.
        /// </summary>
        public string airac { get; set; } = "";

        /// <summary>
        /// The unit system used when generating this flight plan.
        /// </summary>
        public string units { get; set; } = "";
    }

    [TsInterface(Name = "SimBriefGeneral", AutoI = false, Namespace = "Acars")]
    [TsFile("types/types.d.ts")]
    public class SimBriefGeneralDto
    {
        /// <summary>
        /// The version for the data included for this flight plan.
        /// </summary>
        public int release { get; set; }

        /// <summary>
        /// Whether ETOPS calculations were performed.
        /// </summary>
        public int isEtops { get; set; }

        /// <summary>
        /// Whether this flight plan utilized a detailed profile.
        /// </summary>
        public int isDetailedProfile { get; set; }

        /// <summary>
        /// A cost index for this flight plan.
        /// </summary>
        public int costIndex { get; set; }

        /// <summary>
        /// The initial ATC altitude.
        /// </summary>
        public int initialAltitude { get; set; }

        /// <summary>
        /// The average temperature deviation.
        /// </summary>
        public int avgTempDev { get; set; }

        /// <summary>
        /// The average tropopause.
        /// </summary>
        public int avgTropopause { get; set; }

        /// <summary>
        /// The average wind component.
        /// </summary>
        public int avgWindComp { get; set; }

        /// <summary>
        /// The average wind direction.
        /// </summary>
        public int avgWindDir { get; set; }

        /// <summary>
        /// The average wind speed.
        /// </summary>
        public int avgWindSpd { get; set; }

        /// <summary>
        /// The great circle distance.
        /// </summary>
        public int gcDistance { get; set; }

        /// <summary>
        /// The route distance.
        /// </summary>
        public int routeDistance { get; set; }

        /// <summary>
        /// The total air distance.
        /// </summary>
        public int airDistance { get; set; }

        /// <summary>
        /// The total fuel burn.
        /// </summary>
        public int totalBurn { get; set; }

        /// <summary>
        /// The average cruising true airspeed.
        /// </summary>
        public int cruiseTas { get; set; }

        /// <summary>
        /// The average cruising Mach.
        /// </summary>
        public double cruiseMach { get; set; }

        /// <summary>
        /// The number of passengers for which the flight plan was generated.
        /// </summary>
        public int passengers { get; set; }

        /// <summary>
        /// The ICAO airline designation (2-3 letters).
        /// </summary>
        public string icaoAirline { get; set; } = "";

        /// <summary>
        /// Flight number.
        /// </summary>
        public string flightNumber { get; set; } = "";

        /// <summary>
        /// International flight plan DX remarks (if applicable).
        /// </summary>
        public string dxRmk { get; set; } = "";

        /// <summary>
        /// International flight plan SYS remarks (if applicable).
        /// </summary>
        public string sysRmk { get; set; } = "";
        
        /// <summary>
        /// The cruising cost profile used.
        /// </summary>
        public string cruiseProfile { get; set; } = "";

        /// <summary>
        /// The climb cost profile used.
        /// </summary>
        public string climbProfile { get; set; } = "";

        /// <summary>
        /// The descent cost profile used.
        /// </summary>
        public string descentProfile { get; set; } = "";

        /// <summary>
        /// The alternate cost profile used.
        /// </summary>
        public string alternateProfile { get; set; } = "";

        /// <summary>
        /// The reserve cost profile used.
        /// </summary>
        public string reserveProfile { get; set; } = "";

        /// <summary>
        /// A string of cruising altitudes generated with the 'step climb' feature, or empty if the feature was not used.
        /// </summary>
        public string stepclimbString { get; set; } = "";
        
        /// <summary>
        /// The ICAO route.
        /// </summary>
        public string route { get; set; } = "";

        /// <summary>
        /// The IFPS route.
        /// </summary>
        public string routeIfps { get; set; } = "";

        /// <summary>
        /// The Navigraph flight plan format route.
        /// </summary>
        public string routeNavigraph { get; set; } = "";
    }
    
    
    /// <summary>
    /// The same shape serves origin, destination and alternate. The per-segment fields below are
    /// filled only where the source supplies them, and otherwise stay at zero or empty.
    /// </summary>
    [TsInterface(Name = "SimBriefLocation", AutoI = false, Namespace = "Acars")]
    [TsFile("types/types.d.ts")]
    public class SimBriefLocationDto
    {
        /// <summary>
        /// The ICAO identifier for this airport (if available).
        /// </summary>
        public string icaoCode { get; set; } = "";

        /// <summary>
        /// The IATA code for this airport (if available).
        /// </summary>
        public string iataCode { get; set; } = "";

        /// <summary>
        /// The FAA code for this airport (if available).
        /// </summary>
        public string faaCode { get; set; } = "";

        /// <summary>
        /// The airport name (if available).
        /// </summary>
        public string name { get; set; } = "";

        /// <summary>
        /// The elevation of the airport.
        /// </summary>
        public int elevation { get; set; }

        /// <summary>
        /// The latitude of the airport in decimal (-90 to 90).
        /// </summary>
        public double latitude { get; set; }

        /// <summary>
        /// The longitude of the airport in decimal (-180 to 180).
        /// </summary>
        public double longitude { get; set; }

        /// <summary>
        /// The planned runway for takeoff/landing (if available).
        /// </summary>
        public string planRwy { get; set; } = "";

        /// <summary>
        /// The cruise altitude identified for the level/direction segment.
        /// </summary>
        public int cruiseAltitude { get; set; }

        /// <summary>
        /// The total distance to the next waypoint in the index.
        /// </summary>
        public int distance { get; set; }

        /// <summary>
        /// The great circle distance to the next waypoint in the index.
        /// </summary>
        public int gcDistance { get; set; }

        /// <summary>
        /// The air distance to the next waypoint in the index.
        /// </summary>
        public int airDistance { get; set; }

        /// <summary>
        /// The true track to the next waypoint in the index.
        /// </summary>
        public int trackTrue { get; set; }

        /// <summary>
        /// The magnetic track to the next waypoint in the index.
        /// </summary>
        public int trackMag { get; set; }

        /// <summary>
        /// The true airspeed calculated for the segment.
        /// </summary>
        public int tas { get; set; }

        /// <summary>
        /// The ground speed calculated for the segment.
        /// </summary>
        public int gs { get; set; }

        /// <summary>
        /// The average wind component for this waypoint along the track.
        /// </summary>
        public string avgWindComp { get; set; } = "";

        /// <summary>
        /// The average wind direction for this waypoint along the track.
        /// </summary>
        public int avgWindDir { get; set; }

        /// <summary>
        /// The average wind speed for this waypoint along the track.
        /// </summary>
        public int avgWindSpd { get; set; }

        /// <summary>
        /// The average temperature deviation for this waypoint along the track.
        /// </summary>
        public string avgTdv { get; set; } = "";

        /// <summary>
        /// The average tropopause for this waypoint along the track.
        /// </summary>
        public int avgTropopause { get; set; }

        /// <summary>
        /// The calculated time enroute until the next waypoint.
        /// </summary>
        public int ete { get; set; }

        /// <summary>
        /// The fuel estimated to burn until the next waypoint.
        /// </summary>
        public int burn { get; set; }

        /// <summary>
        /// The [portion] of the route until we've reached the next waypoint.
        /// </summary>
        public string route { get; set; } = "";

        /// <summary>
        /// The [portion] of the route until we've reached the next waypoint (ICAO Recommended Format).
        /// </summary>
        public string routeIfps { get; set; } = "";
    }

    /// <summary>
    /// Exported as SimBriefFix even though the C# class is named FixDto.
    /// </summary>
    [TsInterface(Name = "SimBriefFix", AutoI = false, Namespace = "Acars")]
    [TsFile("types/types.d.ts")]
    public class FixDto
    {
        /// <summary>
        /// The ICAO identifier for this fix (1-6 characters).
        /// </summary>
        public string ident { get; set; } = "";

        /// <summary>
        /// The name of this fix.
        /// </summary>
        public string name { get; set; } = "";
        
        /// <summary>
        /// The latitude of the waypoint in decimal (-90 to 90).
        /// </summary>
        public double latitude { get; set; }

        /// <summary>
        /// The longitude of the waypoint in decimal (-180 to 180).
        /// </summary>
        public double longitude { get; set; }
        /// <summary>
        /// The default intial cruise altitude for this waypoint.
        /// </summary>
        public int altitudeFeet { get; set; }

        /// <summary>
        /// The type for this fix.
        /// </summary>
        public string type { get; set; } = "";

        /// <summary>
        /// Whether this fix is part of a SID/STAR procedure.
        /// </summary>
        public int isSidStar { get; set; }

        /// <summary>
        /// The distance to the next waypoint in the index. For the origin, the distance from the origin to any SID/STAR procedure
        /// waypoints (if assigned). For the destination, the initial distance of the fix to the destination, and the distances
        /// of any assigned SID/STAR procedures from the destination. All distances are measured in nautical miles.
        /// </summary>
        public int distance { get; set; }

        /// <summary>
        /// The true track to the next waypoint in the index.
        /// </summary>
        public int trackTrue { get; set; }

        /// <summary>
        /// The magnetic track to the next waypoint in the index.
        /// </summary>
        public int trackMag { get; set; }

        /// <summary>
        /// The true heading to the next waypoint in the index.
        /// </summary>
        public int headingTrue { get; set; }

        /// <summary>
        /// The magnetic heading to the next waypoint in the index.
        /// </summary>
        public int headingMag { get; set; }

        /// <summary>
        /// The phase of flight for this fix.
        /// </summary>
        public string stage { get; set; } = "";

        /// <summary>
        /// The airway used to join this waypoint if using the FAA database.
        /// </summary>
        public string viaAirway { get; set; } = "";
    }

    [TsInterface(Name = "SimBriefNavLog", AutoI = false, Namespace = "Acars")]
    [TsFile("types/types.d.ts")]
    public class SimBriefNavLogDto
    {
        /// <summary>
        /// The fixes are kept in route order. The list is empty, not null, when the plan has no nav
        /// log.
        /// </summary>
        public List<FixDto> fix { get; set; } = new();
    }

    /// <summary>
    /// Its route and routeIfps fields repeat the same names as in the general section, but here
    /// they are the values filed with ATC.
    /// </summary>
    [TsInterface(Name = "SimBriefAtc", AutoI = false, Namespace = "Acars")]
    [TsFile("types/types.d.ts")]
    public class SimBriefAtcDto
    {
        /// <summary>
        /// ATC flight plan.
        /// </summary>
        public string flightplanText { get; set; } = "";

        /// <summary>
        /// The planned initial filed speed.
        /// </summary>
        public int initialSpd { get; set; }

        /// <summary>
        /// The planned initial filed altitude.
        /// </summary>
        public int initialAlt { get; set; }

        /// <summary>
        /// The format for the planned initial filed speed (K, M, N).
        /// </summary>
        public string initialSpdUnit { get; set; } = "";

        /// <summary>
        /// The format for the planned initial filed altitude (A, F).
        /// </summary>
        public string initialAltUnit { get; set; } = "";

        /// <summary>
        /// The ICAO route.
        /// </summary>
        public string route { get; set; } = "";

        /// <summary>
        /// The ICAO route.
        /// </summary>
        public string routeIfps { get; set; } = "";

        /// <summary>
        /// The ATC callsign.
        /// </summary>
        public string callsign { get; set; } = "";

        /// <summary>
        /// Section 18 of the filed flight plan with all additional remarks.
        /// </summary>
        public string section18 { get; set; } = "";

        /// <summary>
        /// The first FIR for each leg.
        /// </summary>
        public string firOrig { get; set; } = "";

        /// <summary>
        /// The first FIR for each leg.
        /// </summary>
        public string firDest { get; set; } = "";

        /// <summary>
        /// The first FIR for each leg.
        /// </summary>
        public string firAltn { get; set; } = "";

        /// <summary>
        /// The first FIR for each leg.
        /// </summary>
        public string firEtops { get; set; } = "";

        /// <summary>
        /// The first FIR for each leg.
        /// </summary>
        public string firEnroute { get; set; } = "";
    }

    [TsInterface(Name = "SimBriefAircraft", AutoI = false, Namespace = "Acars")]
    [TsFile("types/types.d.ts")]
    public class SimbriefAircraftDto
    {
        /// <summary>
        /// The 2-4 letter ICAO aircraft code.
        /// </summary>
        public string icaocode { get; set; } = "";

        /// <summary>
        /// The 2-3 letter IATA aircraft code.
        /// </summary>
        public string iatacode { get; set; } = "";

        /// <summary>
        /// The aircraft name.
        /// </summary>
        public string name { get; set; } = "";

        /// <summary>
        /// The aircraft registration number.
        /// </summary>
        public string reg { get; set; } = "";

        /// <summary>
        /// The fin number.
        /// </summary>
        public string fin { get; set; } = "";

        /// <summary>
        /// The SELCAL code.
        /// </summary>
        public string selcal { get; set; } = "";

        /// <summary>
        /// The wake-turbulence and navigation/surveillance equipment categories.
        /// </summary>
        public string equip { get; set; } = "";

        /// <summary>
        /// The maximum allowed number of passengers.
        /// </summary>
        public int maxPassengers { get; set; }

        /// <summary>
        /// The calibrated fuel burn factor (x timaes multiplier).
        /// </summary>
        public double fuelfact { get; set; }
    }

    /// <summary>
    /// All amounts are whole numbers in the plan's weight unit, and none of them are cross-checked
    /// here. For example, planRamp is expected to be about planTakeoff plus taxi.
    /// </summary>
    [TsInterface(Name = "SimBriefFuel", AutoI = false, Namespace = "Acars")]
    [TsFile("types/types.d.ts")]
    public class SimBriefFuelDto
    {
        /// <summary>
        /// The fuel required for the taxi.
        /// </summary>
        public int taxi { get; set; }

        /// <summary>
        /// The fuel required for the enroute trip.
        /// </summary>
        public int enrouteBurn { get; set; }

        /// <summary>
        /// The contingency fuel.
        /// </summary>
        public int contingency { get; set; }

        /// <summary>
        /// The fuel mandated for the alternate.
        /// </summary>
        public int alternateBurn { get; set; }

        /// <summary>
        /// The fuel mandated for the reserves.
        /// </summary>
        public int reserve { get; set; }

        /// <summary>
        /// The fuel needed for the ETOPS segment.
        /// </summary>
        public int etops { get; set; }

        /// <summary>
        /// Any extra/additional/weird fuel.
        /// </summary>
        public int extra { get; set; }

        /// <summary>
        /// The fuel required for the trip (minimum takeoff).
        /// </summary>
        public int minTakeoff { get; set; }

        /// <summary>
        /// Total fuel on board (ramp) - takeoff fuel + taxi fuel.
        /// </summary>
        public int planTakeoff { get; set; }

        /// <summary>
        /// The total fuel needed (ramp).
        /// </summary>
        public int planRamp { get; set; }

        /// <summary>
        /// Planned fuel on board at the end of the flight (landing).
        /// </summary>
        public int planLanding { get; set; }

        /// <summary>
        /// The average fuel flow (lbs/hour).
        /// </summary>
        public int avgFuelFlow { get; set; }

        /// <summary>
        /// The maximum number of fuel tanks.
        /// </summary>
        public int maxTanks { get; set; }
    }

    /// <summary>
    /// The est and sched out/off/on/in values are seconds-based timestamps, while the block and
    /// enroute values are durations.
    /// </summary>
    [TsInterface(Name = "SimBriefTimes", AutoI = false, Namespace = "Acars")]
    [TsFile("types/types.d.ts")]
    public class SimBriefTimesDto
    {
        /// <summary>
        /// The total est time enroute in seconds.
        /// </summary>
        public int estTimeEnroute { get; set; }

        /// <summary>
        /// The total scheduled time enroute in seconds.
        /// </summary>
        public int schedTimeEnroute { get; set; }

        /// <summary>
        /// The scheduled out time in seconds (from dispatch plan).
        /// </summary>
        public int schedOut { get; set; }

        /// <summary>
        /// The scheduled off time in seconds (from dispatch plan).
        /// </summary>
        public int schedOff { get; set; }

        /// <summary>
        /// The scheduled on time in seconds (from dispatch plan).
        /// </summary>
        public int schedOn { get; set; }

        /// <summary>
        /// The scheduled in time in seconds (from dispatch plan).
        /// </summary>
        public int schedIn { get; set; }

        /// <summary>
        /// The scheduled block time in seconds (from dispatch plan).
        /// </summary>
        public int schedBlock { get; set; }

        /// <summary>
        /// The estimated out time in seconds (from dispatch plan).
        /// </summary>
        public int estOut { get; set; }

        /// <summary>
        /// The estimated off time in seconds (from dispatch plan).
        /// </summary>
        public int estOff { get; set; }

        /// <summary>
        /// The estimated on time in seconds (from dispatch plan).
        /// </summary>
        public int estOn { get; set; }

        /// <summary>
        /// The estimated in time in seconds (from dispatch plan).
        /// </summary>
        public int estIn { get; set; }

        /// <summary>
        /// The estimated block time in seconds (from dispatch plan).
        /// </summary>
        public int estBlock { get; set; }

        /// <summary>
        /// The timezone offset for the origin airport.
        /// </summary>
        public int origTimezone { get; set; }

        /// <summary>
        /// The timezone offset for the destination airport.
        /// </summary>
        public int destTimezone { get; set; }

        /// <summary>
        /// Estimated time spent taxiing out.
        /// </summary>
        public int taxiOut { get; set; }

        /// <summary>
        /// Estimated time spent taxiing in.
        /// </summary>
        public int taxiIn { get; set; }

        /// <summary>
        /// Reserve minutes.
        /// </summary>
        public int reserveTime { get; set; }

        /// <summary>
        /// Endurance in minutes.
        /// </summary>
        public int endurance { get; set; }

        /// <summary>
        /// Contingency fuel minutes.
        /// </summary>
        public int contfuelTime { get; set; }

        /// <summary>
        /// ETOPS fuel minutes.
        /// </summary>
        public int etopsfuelTime { get; set; }

        /// <summary>
        /// Extra fuel minutes.
        /// </summary>
        public int extrafuelTime { get; set; }
    }

    /// <summary>
    /// These are floats, unlike the int fuel amounts, so weights can carry fractions. estZfw is
    /// expected to be about oew plus payload.
    /// </summary>
    [TsInterface(Name = "SimBriefWeights", AutoI = false, Namespace = "Acars")]
    [TsFile("types/types.d.ts")]
    public class SimBriefWeightsDto
    {
        /// <summary>
        /// The operating empty weight.
        /// </summary>
        public float oew { get; set; }

        /// <summary>
        /// The number of passengers.
        /// </summary>
        public int paxCount { get; set; }

        /// <summary>
        /// The average weight per passenger.
        /// </summary>
        public float paxWeight { get; set; }

        /// <summary>
        /// The total weight of the cargo.
        /// </summary>
        public float cargo { get; set; }

        /// <summary>
        /// The payload weight.
        /// </summary>
        public float payload { get; set; }

        /// <summary>
        /// The estimated ZFW (zero fuel weight).
        /// </summary>
        public float estZfw { get; set; }

        /// <summary>
        /// The maximum allowed ZFW.
        /// </summary>
        public float maxZfw { get; set; }

        /// <summary>
        /// The estimated TOW (takeoff weight).
        /// </summary>
        public float estTow { get; set; }

        /// <summary>
        /// The maximum allowed TOW.
        /// </summary>
        public float maxTow { get; set; }

        /// <summary>
        /// The maximum allowed TOW (structural limit).
        /// </summary>
        public float maxTowStruct { get; set; }

        /// <summary>
        /// The limit code for the TOW.
        /// </summary>
        public string towLimitCode { get; set; } = "";

        /// <summary>
        /// The estimated LDW (landing weight).
        /// </summary>
        public float estLdw { get; set; }

        /// <summary>
        /// The maximum allowed LDW.
        /// </summary>
        public float maxLdw { get; set; }

        /// <summary>
        /// The estimated RAMP (from dispatch plan).
        /// </summary>
        public float estRamp { get; set; }
    }
}
