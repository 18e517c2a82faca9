using Acars.Models.Dto;
using Acars.Models.SimBrief;
using Acars.Models.SimClient;
using Acars.Models.SimObjects;
using Riok.Mapperly.Abstractions;

namespace Acars.Models.Client.Mappers;

[Mapper(PropertyNameMappingStrategy = PropertyNameMappingStrategy.CaseInsensitive)]
public partial class PirepMapper : BaseMapper
{
    /// <summary>
    /// Mapperly generates this body at build time. Every source member without a matching target
    /// must be ignored here or the generator reports an unmapped-member diagnostic, so adding a
    /// property to Pirep usually means adding an ignore line or a target field.
    /// </summary>
    [MapperIgnoreSource(nameof(Pirep.AdrepId))]
    [MapperIgnoreSource(nameof(Pirep.FlightLogJson))]
    [MapperIgnoreSource(nameof(Pirep.Id))]
    [MapperIgnoreSource(nameof(Pirep.Status))]
    [MapperIgnoreSource(nameof(Pirep.StatusName))]
    [MapperIgnoreTarget(nameof(PirepDto.airlineId))]
    [MapperIgnoreTarget(nameof(PirepDto.isOnGroundAfter))]
    [MapperIgnoreTarget(nameof(PirepDto.pilotId))]
    [MapperIgnoreSource(nameof(Pirep.IsComplete))]
    [MapperIgnoreSource(nameof(Pirep.IsRejected))]
    [MapperIgnoreSource(nameof(Pirep.AircraftCategory))]
    [MapProperty(nameof(Pirep.RemoteId), nameof(PirepDto.id))]
    [MapProperty(nameof(Pirep.Flight) + "." + nameof(Flight.Id), nameof(PirepDto.flightId))]
    public partial PirepDto PirepToDto(Pirep pirep);
    
    /// <summary>
    /// The runway identifier goes through RunwayIdToString, a converter on BaseMapper, instead of a
    /// direct property copy.
    /// </summary>
    [MapperIgnoreSource(nameof(Runway.AltitudeAtThreshold))]
    [MapperIgnoreSource(nameof(Runway.HasCrossingRunways))]
    [MapperIgnoreSource(nameof(Runway.IsActive))]
    [MapperIgnoreSource(nameof(Runway.RunwayDesignatorPrimary))]
    [MapperIgnoreSource(nameof(Runway.RunwayDesignatorSecondary))]
    [MapProperty(
        nameof(Runway.RunwayID),
        nameof(RunwayDto.runwayId),
        Use = nameof(RunwayIdToString))]
    public partial RunwayDto RunwayToRunwayDto(Runway runway);

    /// <summary>
    /// Private mappings like this one are not called from outside. Mapperly picks them up to map
    /// nested members of matching type inside the public methods.
    /// </summary>
    [MapperIgnoreSource(nameof(Airline.ActiveFlightsCount))]
    [MapperIgnoreSource(nameof(Airline.ConfigFile))]
    [MapperIgnoreSource(nameof(Airline.CurrentAirport))]
    [MapperIgnoreSource(nameof(Airline.DisableRemoteVersionCheck))]
    [MapperIgnoreSource(nameof(Airline.HubsCount))]
    [MapperIgnoreSource(nameof(Airline.Location))]
    [MapperIgnoreSource(nameof(Airline.PirepsCount))]
    [MapperIgnoreSource(nameof(Airline.PlanningFlightsCount))]
    [MapperIgnoreSource(nameof(Airline.PlaybackRate))]
    [MapperIgnoreSource(nameof(Airline.RefusedFlightsCount))]
    [MapperIgnoreSource(nameof(Airline.ResumedFlightsCount))]
    [MapperIgnoreSource(nameof(Airline.Settings))]
    [MapperIgnoreSource(nameof(Airline.SharedWithAgLvl))]
    [MapperIgnoreSource(nameof(Airline.SharedWithAgLvlToString))]
    [MapperIgnoreSource(nameof(Airline.SharedWithSelectedAirlines))]
    [MapperIgnoreSource(nameof(Airline.SharedWithSelectedAirlinesToString))]
    [MapperIgnoreSource(nameof(Airline.SimBriefOfp))]
    [MapperIgnoreSource(nameof(Airline.SimbriefOfpToString))]
    [MapperIgnoreSource(nameof(Airline.StartedFlightsCount))]
    [MapperIgnoreSource(nameof(Airline.StreamingClientMap))]
    [MapperIgnoreSource(nameof(Airline.UpdateReady))]
    [MapperIgnoreSource(nameof(Airline.UseServerFlightPlans))]
    [MapperIgnoreSource(nameof(Airline.UseServerLightMetar))]
    [MapperIgnoreTarget(nameof(AirlineDto.airports))]
    [MapperIgnoreTarget(nameof(AirlineDto.hubs))]
    [MapperIgnoreTarget(nameof(AirlineDto.pilots))]
    [MapperIgnoreTarget(nameof(AirlineDto.serverVersion))]
    private partial AirlineDto MapToAirlineDto(Airline source);

    [MapperIgnoreSource(nameof(Aircraft.MaxPassengerCount))]
    private partial AircraftDto MapToAircraftDto(Aircraft source);

    /// <summary>
    /// Distance is the only member converted here, via DistanceToLength. All other matching names
    /// copy directly, case-insensitively.
    /// </summary>
    [MapperIgnoreSource(nameof(Flight.ActualArrivalIcao))]
    [MapperIgnoreSource(nameof(Flight.ActualDepartureIcao))]
    [MapperIgnoreSource(nameof(Flight.BlockFuel))]
    [MapperIgnoreSource(nameof(Flight.CargoWeightLbs))]
    [MapperIgnoreSource(nameof(Flight.CargoWeightKg))]
    [MapperIgnoreSource(nameof(Flight.CreatorClient))]
    [MapperIgnoreSource(nameof(Flight.DOW))]
    [MapperIgnoreSource(nameof(Flight.EditFlightType))]
    [MapperIgnoreSource(nameof(Flight.FlightTypeDisplayName))]
    [MapperIgnoreSource(nameof(Flight.FlightTypeIdent))]
    [MapperIgnoreSource(nameof(Flight.FlightTypeString))]
    [MapperIgnoreSource(nameof(Flight.ForceVatsim))]
    [MapperIgnoreSource(nameof(Flight.ForceVatsimCallsign))]
    [MapperIgnoreSource(nameof(Flight.FuelPerPax))]
    [MapperIgnoreSource(nameof(Flight.FuelPerPaxKg))]
    [MapperIgnoreSource(nameof(Flight.FuelType))]
    [MapperIgnoreSource(nameof(Flight.Id))]
    [MapperIgnoreSource(nameof(Flight.IsCargoOnly))]
    [MapperIgnoreSource(nameof(Flight.IsPaxOnly))]
    [MapperIgnoreSource(nameof(Flight.HasForcedVatsim))]
    [MapperIgnoreSource(nameof(Flight.HasSimbrief))]
    [MapperIgnoreSource(nameof(Flight.MaxWeightLbs))]
    [MapperIgnoreSource(nameof(Flight.MaxWeightKg))]
    [MapperIgnoreSource(nameof(Flight.SeatConfigurationPax))]
    [MapperIgnoreSource(nameof(Flight.SeatConfigurationCargo))]
    [MapperIgnoreSource(nameof(Flight.SimbriefJson))]
    [MapperIgnoreSource(nameof(Flight.TooSoonTime))]
    [MapperIgnoreSource(nameof(Flight.TotalWeightLbs))]
    [MapperIgnoreSource(nameof(Flight.TotalWeightKg))]
    [MapperIgnoreSource(nameof(Flight.TransitionAlt))]
    [MapperIgnoreSource(nameof(Flight.TransitionLevel))]
    [MapperIgnoreSource(nameof(Flight.Weight))]
    [MapperIgnoreSource(nameof(Flight.WeightPerPaxKg))]
    [MapperIgnoreSource(nameof(Flight.WeightPerPaxLbs))]
    [MapProperty(
        nameof(Flight.Distance),
        nameof(FlightDto.distance),
        Use = nameof(DistanceToLength))]
    private partial FlightDto MapToFlightDto(Flight source);

    /// <summary>
    /// Only the members left un-ignored reach FeaturesDto. SimType is turned into text by
    /// SimTypeToString.
    /// </summary>
    [MapperIgnoreSource(nameof(AcarsStartRequest.Callsign))]
    [MapperIgnoreSource(nameof(AcarsStartRequest.FlightId))]
    [MapperIgnoreSource(nameof(AcarsStartRequest.IdlePhase))]
    [MapperIgnoreSource(nameof(AcarsStartRequest.Phase))]
    [MapperIgnoreSource(nameof(AcarsStartRequest.ResumeState))]
    [MapperIgnoreSource(nameof(AcarsStartRequest.RunwayCenterLineLat))]
    [MapperIgnoreSource(nameof(AcarsStartRequest.RunwayCenterLineLon))]
    [MapperIgnoreSource(nameof(AcarsStartRequest.SimName))]
    [MapperIgnoreSource(nameof(AcarsStartRequest.SimVersion))]
    [MapperIgnoreSource(nameof(AcarsStartRequest.SimVersionMajor))]
    [MapperIgnoreSource(nameof(AcarsStartRequest.SimVersionMinor))]
    [MapperIgnoreSource(nameof(AcarsStartRequest.State))]
    [MapperIgnoreSource(nameof(AcarsStartRequest.VariableReadyInterval))]
    [MapperIgnoreSource(nameof(AcarsStartRequest.VariableReadyIntervalFadingTime))]
    [MapProperty(
        nameof(AcarsStartRequest.SimType),
        nameof(FeaturesDto.simType),
        Use = nameof(SimTypeToString))]
    private partial FeaturesDto MapToFeaturesDto(AcarsStartRequest source);

    /// <summary>
    /// TOC and TOD are mapped through LatLonPointToCoordsDto. The separately named ToC and ToD
    /// members are ignored, so only the upper-case pair is sent.
    /// </summary>
    [MapperIgnoreSource(nameof(FlightPlan.CreatedByClientInfo))]
    [MapperIgnoreSource(nameof(FlightPlan.Crossfeed))]
    [MapperIgnoreSource(nameof(FlightPlan.EstfuelTime))]
    [MapperIgnoreSource(nameof(FlightPlan.ExtrafuelTime))]
    [MapperIgnoreSource(nameof(FlightPlan.Filename))]
    [MapperIgnoreSource(nameof(FlightPlan.FlightPlanAdapter))]
    [MapperIgnoreSource(nameof(FlightPlan.GazeflowFlightlevel))]
    [MapperIgnoreSource(nameof(FlightPlan.GazeflowId))]
    [MapperIgnoreSource(nameof(FlightPlan.GazeflowUrl))]
    [MapperIgnoreSource(nameof(FlightPlan.GsxSkipBoarding))]
    [MapperIgnoreSource(nameof(FlightPlan.Id))]
    [MapperIgnoreSource(nameof(FlightPlan.IsFrontOfPlaneLoadingPreferred))]
    [MapperIgnoreSource(nameof(FlightPlan.IsOutsideLookupAllowed))]
    [MapperIgnoreSource(nameof(FlightPlan.IsVfrFlight))]
    [MapperIgnoreSource(nameof(FlightPlan.MixedPaxCargo))]
    [MapperIgnoreSource(nameof(FlightPlan.PreferredQnh))]
    [MapperIgnoreSource(nameof(FlightPlan.RouteLegNumber))]
    [MapperIgnoreSource(nameof(FlightPlan.RouteString))]
    [MapperIgnoreSource(nameof(FlightPlan.SimbriefLimits))]
    [MapperIgnoreSource(nameof(FlightPlan.SimbriefOfp))]
    [MapperIgnoreSource(nameof(FlightPlan.Source))]
    [MapperIgnoreSource(nameof(FlightPlan.ToD))]
    [MapperIgnoreSource(nameof(FlightPlan.ToC))]
    [MapperIgnoreSource(nameof(FlightPlan.ValidatedOnServer))]
    [MapperIgnoreSource(nameof(FlightPlan.WindAltitudeDataString))]
    [MapperIgnoreSource(nameof(FlightPlan.WindAltitudeDataPacked))]
    [MapProperty(
        nameof(FlightPlan.TOC),
        nameof(FlightPlanDto.toc),
        Use = nameof(LatLonPointToCoordsDto))]
    [MapProperty(
        nameof(FlightPlan.TOD),
        nameof(FlightPlanDto.tod),
        Use = nameof(LatLonPointToCoordsDto))]
    private partial FlightPlanDto MapToFlightPlanDto(FlightPlan source);
    
    [MapperIgnoreSource(nameof(Airport.AirportType))]
    [MapperIgnoreSource(nameof(Airport.DMEs))]
    [MapperIgnoreSource(nameof(Airport.ILSs))]
    [MapperIgnoreSource(nameof(Airport.LocalAirportVersion))]
    [MapperIgnoreSource(nameof(Airport.MagVar))]
    [MapperIgnoreSource(nameof(Airport.MinimumRunwayLength))]
    [MapperIgnoreSource(nameof(Airport.OtherAirports))]
    [MapperIgnoreSource(nameof(Airport.Revision))]
    [MapperIgnoreSource(nameof(Airport.SchedulingAirport))]
    [MapperIgnoreSource(nameof(Airport.Status))]
    [MapperIgnoreSource(nameof(Airport.Type))]
    private partial AirportDto MapToAirportDto(Airport source);

    [MapperIgnoreSource(nameof(Gate.AddedBy))]
    [MapperIgnoreSource(nameof(Gate.Altitude))]
    [MapperIgnoreSource(nameof(Gate.GateNumber))]
    [MapperIgnoreSource(nameof(Gate.Size))]
    private partial GateDto MapToGateDto(Gate source);

    /// <summary>
    /// Element conversion for nullable-bool arrays. How a null element becomes a plain bool is
    /// decided by Mapperly's generated code, not here.
    /// </summary>
    private partial bool[] MapToBooleanArray(bool?[] source);

    [MapperIgnoreSource(nameof(SimBriefFlightPlan.ElevN))]
    [MapperIgnoreSource(nameof(SimBriefFlightPlan.ElevS))]
    [MapperIgnoreSource(nameof(SimBriefFlightPlan.ElevE))]
    [MapperIgnoreSource(nameof(SimBriefFlightPlan.ElevW))]
    [MapperIgnoreSource(nameof(SimBriefFlightPlan.Etopsrqmnts))]
    private partial SimBriefFlightPlanDto MapToSimBriefFlightPlanDto(SimBriefFlightPlan source);

    [MapperIgnoreSource(nameof(Field.IsEmpty))]
    [MapperIgnoreSource(nameof(Field.ValueString))]
    private partial FieldDto MapToFieldDto(Field source);

    /// <summary>
    /// Collection mappings let Mapperly map lists of nested items through the single-item methods
    /// above. Element order follows the source's enumeration.
    /// </summary>
    private partial List<FieldDto> MapToListOfFieldDto(IReadOnlyCollection<Field> source);

    [MapperIgnoreSource(nameof(RoutePoint.Continues))]
    [MapperIgnoreSource(nameof(RoutePoint.FromAtc))]
    [MapperIgnoreSource(nameof(RoutePoint.HasClimbInstructions))]
    [MapperIgnoreSource(nameof(RoutePoint.HasFrequency))]
    [MapperIgnoreSource(nameof(RoutePoint.HasSpeedLimit))]
    [MapperIgnoreSource(nameof(RoutePoint.IsOnAirway))]
    [MapperIgnoreSource(nameof(RoutePoint.IsVasAirport))]
    [MapperIgnoreSource(nameof(RoutePoint.IsVasNavaid))]
    [MapperIgnoreSource(nameof(RoutePoint.Procedure))]
    [MapperIgnoreSource(nameof(RoutePoint.ProceduresContinueScript))]
    [MapperIgnoreSource(nameof(RoutePoint.ProceduresDescentScript))]
    [MapperIgnoreSource(nameof(RoutePoint.ProceduresManeuverScript))]
    [MapperIgnoreSource(nameof(RoutePoint.RoutePointType))]
    [MapperIgnoreSource(nameof(RoutePoint.RunwayNumber))]
    [MapperIgnoreSource(nameof(RoutePoint.RunwaySuffix))]
    [MapperIgnoreSource(nameof(RoutePoint.Segment))]
    [MapperIgnoreSource(nameof(RoutePoint.Stage))]
    [MapperIgnoreSource(nameof(RoutePoint.StopLeg))]
    private partial RoutePointDto MapToRoutePointDto(RoutePoint source);

    /// <summary>
    /// Same pattern for route points, each mapped through MapToRoutePointDto.
    /// </summary>
    private partial List<RoutePointDto> MapToListOfRoutePointDto(IReadOnlyCollection<RoutePoint> source);

    [MapperIgnoreSource(nameof(General.BurnLbs))]
    [MapperIgnoreSource(nameof(General.BurnKgs))]
    private partial SimBriefGeneralDto MapToSimBriefGeneralDto(General source);

    [MapperIgnoreSource(nameof(Location.BurnLbs))]
    [MapperIgnoreSource(nameof(Location.BurnKgs))]
    private partial SimBriefLocationDto MapToSimBriefLocationDto(Location source);

    [MapperIgnoreSource(nameof(Navlog.OriginNavaid))]
    [MapperIgnoreSource(nameof(Navlog.DestinationNavaid))]
    private partial SimBriefNavLogDto MapToSimBriefNavLogDto(Navlog source);

    [MapperIgnoreSource(nameof(Atc.Nats))]
    private partial SimBriefAtcDto MapToSimBriefAtcDto(Atc source);

    [MapperIgnoreSource(nameof(SimBrief.Aircraft.ImageUrl))]
    [MapperIgnoreSource(nameof(SimBrief.Aircraft.SelcalCodeString))]
    [MapperIgnoreSource(nameof(SimBrief.Aircraft.SelcalCode))]
    private partial SimbriefAircraftDto MapToSimbriefAircraftDto(SimBrief.Aircraft source);

    /// <summary>
    /// Only the fields not listed here are copied. The unit-specific Kg and Lbs variants are all
    /// dropped.
    /// </summary>
    [MapperIgnoreSource(nameof(Fuel.AirborneBurnKg))]
    [MapperIgnoreSource(nameof(Fuel.AirborneBurnLbs))]
    [MapperIgnoreSource(nameof(Fuel.AlternateBurnKg))]
    [MapperIgnoreSource(nameof(Fuel.AlternateBurnLbs))]
    [MapperIgnoreSource(nameof(Fuel.AvgFuelFlowKg))]
    [MapperIgnoreSource(nameof(Fuel.AvgFuelFlowLbs))]
    [MapperIgnoreSource(nameof(Fuel.BlockFuelKg))]
    [MapperIgnoreSource(nameof(Fuel.BlockFuelLbs))]
    [MapperIgnoreSource(nameof(Fuel.ContingencyLbs))]
    [MapperIgnoreSource(nameof(Fuel.ContingencyKg))]
    [MapperIgnoreSource(nameof(Fuel.EnrouteBurnLbs))]
    [MapperIgnoreSource(nameof(Fuel.EnrouteBurnKg))]
    [MapperIgnoreSource(nameof(Fuel.EtopsLbs))]
    [MapperIgnoreSource(nameof(Fuel.EtopsKg))]
    [MapperIgnoreSource(nameof(Fuel.ExtraKg))]
    [MapperIgnoreSource(nameof(Fuel.ExtraLbs))]
    [MapperIgnoreSource(nameof(Fuel.ReserveKg))]
    [MapperIgnoreSource(nameof(Fuel.ReserveLbs))]
    [MapperIgnoreSource(nameof(Fuel.TaxiKg))]
    [MapperIgnoreSource(nameof(Fuel.TaxiLbs))]
    [MapperIgnoreSource(nameof(Fuel.TripKg))]
    [MapperIgnoreSource(nameof(Fuel.TripLbs))]
    private partial SimBriefFuelDto MapToSimBriefFuelDto(Fuel source);

    /// <summary>
    /// Derived minute counts, DateTime and string forms are dropped, leaving the base time fields
    /// to copy by name.
    /// </summary>
    [MapperIgnoreSource(nameof(Times.SchedInBlockMinutes))]
    [MapperIgnoreSource(nameof(Times.ArrivalDateTime))]
    [MapperIgnoreSource(nameof(Times.DepartureDateTime))]
    [MapperIgnoreSource(nameof(Times.EstArrivalDateTime))]
    [MapperIgnoreSource(nameof(Times.EstDepartureDateTime))]
    [MapperIgnoreSource(nameof(Times.EstInBlockMinutes))]
    [MapperIgnoreSource(nameof(Times.EstOffBlockMinutes))]
    [MapperIgnoreSource(nameof(Times.EstInMinutes))]
    [MapperIgnoreSource(nameof(Times.EstOffMinutes))]
    [MapperIgnoreSource(nameof(Times.EstOnMinutes))]
    [MapperIgnoreSource(nameof(Times.EstOutMinutes))]
    [MapperIgnoreSource(nameof(Times.SchedOffMinutes))]
    [MapperIgnoreSource(nameof(Times.SchedOutMinutes))]
    [MapperIgnoreSource(nameof(Times.SchedOffBlockMinutes))]
    [MapperIgnoreSource(nameof(Times.SchedOnMinutes))]
    [MapperIgnoreSource(nameof(Times.EnduranceMinutes))]
    [MapperIgnoreSource(nameof(Times.ContfuelMinutes))]
    [MapperIgnoreSource(nameof(Times.EtopsfuelMinutes))]
    [MapperIgnoreSource(nameof(Times.ExtrafuelMinutes))]
    [MapperIgnoreSource(nameof(Times.ReserveMinutes))]
    [MapperIgnoreSource(nameof(Times.TaxiOutMinutes))]
    [MapperIgnoreSource(nameof(Times.TaxiInMinutes))]
    [MapperIgnoreSource(nameof(Times.SchedTimeEnroutMinutes))]
    [MapperIgnoreSource(nameof(Times.SchedBlockMinutes))]
    [MapperIgnoreSource(nameof(Times.EstBlockMinutes))]
    [MapperIgnoreSource(nameof(Times.EstimatedTimeEnrouteMinutes))]
    [MapperIgnoreSource(nameof(Times.EstInBlock))]
    [MapperIgnoreSource(nameof(Times.EstBlockString))]
    [MapperIgnoreSource(nameof(Times.EstInString))]
    [MapperIgnoreSource(nameof(Times.EstOffBlock))]
    [MapperIgnoreSource(nameof(Times.EstOffBlockString))]
    [MapperIgnoreSource(nameof(Times.EstOffString))]
    [MapperIgnoreSource(nameof(Times.EstOnString))]
    [MapperIgnoreSource(nameof(Times.EstOutString))]
    [MapperIgnoreSource(nameof(Times.SchedInBlock))]
    [MapperIgnoreSource(nameof(Times.SchedInBlockString))]
    [MapperIgnoreSource(nameof(Times.SchedOffString))]
    [MapperIgnoreSource(nameof(Times.SchedOnString))]
    private partial SimBriefTimesDto MapToSimBriefTimesDto(Times source);

    /// <summary>
    /// The Int-suffixed parsed variants are excluded, so weights go out in the base representation.
    /// </summary>
    [MapperIgnoreSource(nameof(Weights.CargoInt))]
    [MapperIgnoreSource(nameof(Weights.EstLdwInt))]
    [MapperIgnoreSource(nameof(Weights.EstRampInt))]
    [MapperIgnoreSource(nameof(Weights.EstTowInt))]
    [MapperIgnoreSource(nameof(Weights.EstZfwInt))]
    [MapperIgnoreSource(nameof(Weights.Freight))]
    [MapperIgnoreSource(nameof(Weights.FreightInt))]
    [MapperIgnoreSource(nameof(Weights.Mail))]
    [MapperIgnoreSource(nameof(Weights.MailInt))]
    [MapperIgnoreSource(nameof(Weights.MaxLdwInt))]
    [MapperIgnoreSource(nameof(Weights.MaxTowStructInt))]
    [MapperIgnoreSource(nameof(Weights.MaxZfwInt))]
    [MapperIgnoreSource(nameof(Weights.OewInt))]
    [MapperIgnoreSource(nameof(Weights.PaxWeightInt))]
    [MapperIgnoreSource(nameof(Weights.PayloadInt))]
    [MapperIgnoreSource(nameof(Weights.Units))]
    private partial SimBriefWeightsDto MapToSimBriefWeightsDto(Weights source);

    [MapperIgnoreSource(nameof(Fix.ConstraintType))]
    [MapperIgnoreSource(nameof(Fix.Heading))]
    [MapperIgnoreSource(nameof(Fix.IsVasFix))]
    [MapperIgnoreSource(nameof(Fix.Posn))]
    [MapperIgnoreSource(nameof(Fix.PressureAlt))]
    [MapperIgnoreSource(nameof(Fix.Slop))]
    [MapperIgnoreSource(nameof(Fix.Track))]
    [MapperIgnoreSource(nameof(Fix.WindDir))]
    [MapperIgnoreSource(nameof(Fix.Wca))]
    [MapperIgnoreSource(nameof(Fix.WindSpd))]
    [MapperIgnoreSource(nameof(Fix.TrafficIndex))]
    [MapperIgnoreSource(nameof(Fix.TropoDev))]
    private partial FixDto MapToFixDto(Fix source);
    /// <summary>
    /// Fix lists from the navlog go through MapToFixDto one element at a time.
    /// </summary>
    private partial List<FixDto> MapToListOfFixDto(IReadOnlyCollection<Fix> source);
}
