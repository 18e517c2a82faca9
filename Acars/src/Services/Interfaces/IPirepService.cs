/*
 * Declares the PIREP lifecycle against a remote API: load the last report, start, prefile, add
 * fields and logs, push updates, file, cancel or delete. Updates come in four kinds: properties,
 * fields, positions and logs. Each kind has a Build method that makes its DTO and a Send method
 * that posts that DTO to the remote id and returns an ExportResult.
 */
using Acars.ApiClient.Dto;
using Acars.Models.Client;
using Acars.Models.Enums;
using Acars.Models.Keys;
using Acars.Models.Remote;
using Acars.Models.SimClient;

namespace Acars.Services.Interfaces;

public interface IPirepService
{
    Task<Pirep> LoadLastPirep();
    Task<RemotePirep?> GetPirepFromApi(PirepId pirepId);
    Task StartPirep(Pirep pirep);
    Task<bool> Prefile(Pirep pirep);
    Task AddPirepField(Pirep pirep, PirepField field);
    Task AddLog(Pirep pirep, AcarsDataRequest acarsData, LogItem log);
    Task AddDetailedLog(Pirep pirep, AcarsDataRequest acarsData, LogType logType, string log);
    Task<bool> SendUpdatesToApi(Pirep pirep);
    Task<ExportResult> SendApiPropertyUpdate(PirepDto dto, PirepId remoteId);
    Task<ExportResult> SendApiFieldUpdate(PirepFieldsDto dto, PirepId remoteId);
    Task<ExportResult> SendApiPositionUpdate(AcarsPositionsDto dto, PirepId remoteId);
    Task<ExportResult> SendApiLogUpdate(AcarsLogDto dto, PirepId remoteId);
    Task<bool> File(Pirep pirep);
    Task SendFlightPlanToApi(Pirep pirep);
    Task Cancel(Pirep pirep);
    Task Delete(Pirep pirep);

    PirepDto BuildPirepPropertyUpdate(Pirep pirep);
    PirepFieldsDto BuildFieldUpdates(Pirep pirep);
    AcarsPositionsDto BuildPositionUpdates(Pirep pirep);
    AcarsLogDto BuildLogUpdates(Pirep pirep);
}
