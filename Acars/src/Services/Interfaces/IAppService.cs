/*
 * Contract for application startup and loading. It reports whether loading finished and any
 * loading error, and loads license data, airline config, airline data, news and logos for a given
 * profile.
 */
using Acars.Configuration;
using Acars.Models;
using Acars.Models.Remote;

namespace Acars.Services.Interfaces;

public interface IAppService
{
    bool IsLoaded { get; set; }
    string LoadingError { get; set; }

    Task ApplicationStartup();
    Task LoadApplicationFromProfile(Profile profile);
    Task<License> LoadLicenseData(Profile profile);
    Task<AirlineConfig> LoadAirlineConfig(Profile profile);
    Task LoadAllAirlineData(Profile profile, AirlineConfig airlineConfig);
    Task LoadNews();
    void CompleteApplicationConfigurationAfterLoad();
    Task<bool> IsSceneryScanRequired(Profile? profile = null);
    Task LoadLogos();
}
