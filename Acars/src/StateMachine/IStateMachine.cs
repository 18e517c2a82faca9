/*
 * Declares the flight-phase state machine for a session. Initialize supplies the session, sim
 * runtime, start features, default PIREP state and resume flag. Fire applies Triggers values, and
 * the Is and Has predicates test the current phase. Sim data arrives through
 * AcarsDataUpdateCallback and a data buffer; other members find the arrival airport, runways and
 * landing rate.
 */
using Acars.Models.Client.Enums;
using Acars.Models.Enums;
using Acars.Models.SimClient;
using Acars.Models.SimClient.Enums;
using Acars.Models.SimObjects;
using Acars.SimClient.Interfaces;
using UnitsNet;
using Airport = Acars.Models.SimObjects.Airport;
using Runway = Acars.Models.SimObjects.Runway;

namespace Acars.StateMachine;

public interface IStateMachine : IDisposable
{
    void Initialize(Session session, ISimRuntime simRuntime,
	    AcarsStartRequest features, PirepState defaultState, bool resumingFlight);
    bool IsInState(PirepState state);
    void Fire(Triggers trigger);
    void FlightComplete();
    Task DetectNavPoints();
    bool IsPirepActive();
    Task AcarsDataUpdateCallback(AcarsDataRequest adr);
    void SetAcarsDataToBufferAndPrevious(AcarsDataRequest data);
    void ClearDataBuffer();
    Task Update();
    Task<Airport?> FindArrivalAirport();
    bool CanStartAcars();
    bool IsStartedPushback();
    bool IsTaxiing();
    bool IsOnTakeoff();
    bool IsEnroute();
    bool IsOnApproach();
    bool IsOnFinal();
    bool HasLanded();
    bool IsOnGoAround();
    bool IsOnTaxiIn();
    bool IsOnBlock();
    bool IsArrived();
    /// <summary>
    /// Returns a UnitsNet Speed, so callers choose the unit when reading it.
    /// </summary>
    Speed GetLandingRate();
    Task<Runway?> DetectOnRunway(Airport airport);
    Task<Runway?> DetectDepartureRunway(Airport airport);
    /// <summary>
    /// Unlike the other runway detectors, it takes no airport argument.
    /// </summary>
    Task<Runway?> DetectArrivalRunway();
    Task<Runway?> DetectApproachingRunway(Airport airport);
}
