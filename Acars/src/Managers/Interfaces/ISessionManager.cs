/*
 * Declares flight session control. It starts or resumes a PIREP, checks its fares and fields, then
 * completes, files or cancels the session, raising property change events.
 */
using System.ComponentModel;
using Acars.Models.Client;

namespace Acars.Managers.Interfaces;

public interface ISessionManager
{
    Task StartPirep(Pirep pirep, bool resumingFlight = false);
    Task ResumePirep(Pirep pirep);
    Task CancelSession(Session session);
    Task FlightComplete(Session session);
    bool ValidateFares(Pirep pirep);
    bool ValidatePirepFields(Pirep pirep);
    Task FileReport(Session session);
    event PropertyChangedEventHandler PropertyChanged;
    event PropertyChangingEventHandler PropertyChanging;
}
