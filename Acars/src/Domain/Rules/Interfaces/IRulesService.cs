/*
 * Contract for a service that sets up rules from a session, airline config and custom paths, then
 * checks each new ACARS sample against the previous one.
 */
using Acars.Managers;
using Acars.Models.Remote;
using Acars.Models.SimClient;
using Nuke.Common.IO;

namespace Acars.Domain.Rules.Interfaces;

public interface IRulesService
{
    void ConfigureRules(Session session, AirlineConfig airlineConfig, IEnumerable<AbsolutePath> customConfigPaths);
    void EvaluateAll(AcarsDataRequest acarsData, AcarsDataRequest prevAcarsData);
}
