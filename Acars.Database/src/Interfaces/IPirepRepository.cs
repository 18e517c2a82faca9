/*
 * Declares PIREP persistence: saving, getting the latest PIREP for a profile, deleting, and
 * updating properties through a synchronous or asynchronous callback given the PIREP.
 */
using Acars.Models.Client;
using Acars.Configuration;

namespace Acars.Database.Interfaces;

public interface IPirepRepository
{
    Task<Pirep> Save(Pirep pirep, CancellationToken ct);

    Task<Pirep> GetLatestPirep(Profile profile);

    Task UpdateProperties(Pirep pirep, Action<Pirep> updatePirepFunc, CancellationToken ct = default);

    Task UpdateProperties(Pirep pirep, Func<Pirep, Task> updatePirepFunc);

    Task Delete(Pirep pirep, CancellationToken ct = default);
}
