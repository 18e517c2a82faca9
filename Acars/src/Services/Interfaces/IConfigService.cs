/*
 * Declares access to app settings, listing and deleting profiles, and loading airline
 * configuration for a profile.
 */
using Acars.Configuration;
using Acars.Models.Remote;

namespace Acars.Services.Interfaces;

public interface IConfigService
{
    Acars.Configuration.Settings Settings { get; set; }

    Task<AirlineConfig> LoadAirlineConfig(Profile profile);

    /// <summary>
    /// License loading takes a domain and a key, and may return null.
    /// </summary>
    Task<Acars.Configuration.License?> LoadLicense(string domain, string licenseKey);
    Task<IList<Profile>> GetProfiles();
    Task DeleteProfile(Profile profile);
    Task LoadAirlineDefinedConfig(Profile profile, AirlineConfig airlineConfig);
}
