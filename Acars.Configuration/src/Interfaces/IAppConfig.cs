/*
 * Defines the configuration service, which exposes the current airline config, license, profile,
 * settings, app settings and directory manifest as properties. It raises property change
 * notifications, including before a change. Its methods initialise the service, locate the
 * simulator, and load and save each of these pieces, mostly asynchronously.
 */
using System.ComponentModel;
using System.Threading.Tasks;
using Acars.Configuration.App;
using Acars.Models;
using Acars.Models.Remote;
using Nuke.Common.IO;
using BRILEVIO.Utilities.IO;

namespace Acars.Configuration.Interfaces;

public interface IAppConfig : INotifyPropertyChanged, INotifyPropertyChanging
{
    AirlineConfig AirlineConfig { get; set; }
    License License { get; set; }
    Profile Profile { get; set; }
    Settings Settings { get; set; }
    /// <summary>
    /// App.Config here resolves to the aggregate Config class in Acars.Configuration.App.
    /// </summary>
    App.Config AppSettings { get; set; }
    DirectoryManifest DirectoryManifest { get; set; }

    Task Init();
    AbsolutePath GetSimulatorPath();
    Task LoadConfig();
    Task<IList<Profile>> GetProfiles();
    Task<Profile> LoadProfile(string profileId = "");
    Task SaveProfile(Profile profile, bool setAsDefault = true);
    Task DeleteProfile(Profile profile);
    Task<Settings> LoadSettings(string path = "");
    Task SaveSettings(Settings settings);
    AirlineConfig LoadAirlineConfig();
    void SaveAirlineConfig(AirlineConfig config);
    License LoadLicense();
    Task SaveLicense(License license);
}
