/*
 * Keeps the app's loaded state (settings, active profile, airline config, license and app
 * settings) in observable properties, and reads and writes their files. Init loads settings first,
 * because the active profile is found by the id stored in them. Loading config and settings and
 * saving profiles and settings go through one static semaphore. It is not reentrant, so methods
 * that end by calling SaveSettings release it first. Profiles come from JSON files in the profiles
 * directory, and the license comes from a JSON data store with a signature check.
 */
using System.Diagnostics.CodeAnalysis;
using Acars.Configuration;
using Acars.Configuration.App;
using Acars.Configuration.Interfaces;
using Acars.Models.Remote;
using CommunityToolkit.Mvvm.ComponentModel;
using JsonFlatFileDataStore;
using Microsoft.Extensions.Options;
using Nuke.Common.IO;
using Serilog;
using BRILEVIO.Utilities;
using BRILEVIO.Utilities.Extensions;
using BRILEVIO.Utilities.IO;
using BRILEVIO.Utilities.Json;
using Config = Acars.Configuration.App.Config;

namespace Acars;

public partial class AppConfig : ObservableObject, IAppConfig
{
    /// <summary>
    /// The semaphore has one permit and is static, so it serializes these file operations across
    /// every AppConfig instance. SemaphoreSlim is not reentrant, so code holding it must not call
    /// another method that waits on it.
    /// </summary>
    private static readonly SemaphoreSlim Semaphore = new(1, 1);
    public DirectoryManifest DirectoryManifest { get; set; } = new();

    public AppConfig(IOptions<Config> appSettings)
    {
        AppSettings = appSettings.Value;
    }

    [ObservableProperty]
    [field: AllowNull]
    [field: MaybeNull]
    public partial AirlineConfig AirlineConfig { get; set; }

    [ObservableProperty]
    [field: AllowNull]
    [field: MaybeNull]
    public partial License License { get; set; }

    // Compared by reference, since Profile.Equals matches the Id only: a saved or edited copy of the
    // active profile replaces it.
    [field: AllowNull]
    [field: MaybeNull]
    public Profile Profile { get; set => SetProperty(ref field, value, ReferenceEqualityComparer.Instance); }

    [ObservableProperty]
    [field: AllowNull]
    [field: MaybeNull]
    public partial Settings Settings { get; set; }

    [ObservableProperty]
    [field: AllowNull]
    [field: MaybeNull]
    public partial Config AppSettings { get; set; }

    public async Task Init()
    {
        Settings = await LoadSettings();
        // This runs after settings load because the profile id comes from Settings.Profile. An
        // empty id gives a null Profile.
        Profile = await LoadProfile(Settings.Profile);
    }

    /// <summary>
    ///     Path to simulator, dependent on selected SimType
    /// </summary>
    /// <exception cref="ArgumentException"></exception>
    public AbsolutePath? GetSimulatorPath()
    {
        if (Profile is null) throw new ArgumentException("No profile set");

        if (Settings is null) throw new ArgumentException("No settings loaded");

        // The base path is chosen by the active profile's simulator type, and the result may be
        // null.
        return Settings.GetSimBasePath(Profile.SimType);
    }

    /// <summary>
    ///     Deprecated, use Config.Configure instead, here for backwards compatibility
    /// </summary>
    public async Task LoadConfig()
    {
        var localConfigFile = Files.ConfigFilePath;
        // Without the local config file, defaults are used and any remote file is ignored. No lock
        // is taken on this path.
        if (!File.Exists(localConfigFile))
        {
            Log.Information("No config file found, using defaults");
            AppSettings = new Config();
            return;
        }

        await Semaphore.WaitAsync();
        try
        {
            // The files go to Configure in this order: local config first, then the remote config
            // when it exists.
            var files = new List<AbsolutePath> { Files.ConfigFilePath };

            var remoteConfig = Files.ConfigDirectory / "config.remote.json";
            if (File.Exists(remoteConfig)) files.Add(remoteConfig);

            AppSettings = Acars.Configuration.Config.Configure(Files.RootDirectory, files);
        }
        finally
        {
            Semaphore.Release();
        }
    }

    public Task<IList<Profile>> GetProfiles()
    {
        var result = new List<Profile>();
        var profileFiles = Files.ProfilesDirectory
            .GetFiles("*.json", 1)
            .ToList();

        // An ordinal sort on the full path gives a fixed order, so FirstOrDefault in LoadProfile
        // and DeleteProfile picks the same profile each time. For example, "A.json" sorts before
        // "a.json".
        profileFiles.Sort((l, r) => string.Compare(l.ToString(), r.ToString(), StringComparison.Ordinal));

        foreach (var profileFile in profileFiles)
        {
            var profile = Profile.LoadProfile(profileFile);
            // Files that fail to load are skipped. Filename is recorded so a later save writes
            // back to the same file.
            if (profile is null) continue;
            profile.Filename = profileFile.Name;
            result.Add(profile);
        }

        // The scan runs synchronously without the semaphore, and a completed task is returned.
        return Task.FromResult<IList<Profile>>(result);
    }

    public async Task<Profile?> LoadProfile(string profileId = "")
    {
        if (string.IsNullOrEmpty(profileId)) return null;

        // If Ids are duplicated, the first match in sorted order wins.
        var profile = (await GetProfiles()).FirstOrDefault(p => p?.Id == profileId);
        if (profile is null)
        {
            Log.Fatal("Could not load profile!");
            return null;
        }

        return profile;
    }

    public async Task SaveProfile(Profile profile, bool setAsDefault = true)
    {
        if (string.IsNullOrEmpty(profile.Url) || string.IsNullOrEmpty(profile.ApiKey))
            throw new ArgumentException("Profile URL and API key must be populated");

        await Semaphore.WaitAsync();
        try
        {
            // This is checked before Domain is recomputed, so a name that mirrored the old domain
            // follows the new one. Name and Domain "a.org" with a URL whose base domain is "b.org"
            // both become "b.org". A custom name is kept.
            var nameIsDomain = string.Equals(profile.Name, profile.Domain, StringComparison.OrdinalIgnoreCase);
            profile.Domain = await DomainUtils.GetBaseDomainAsync(profile.Url);
            if (nameIsDomain)
                profile.Name = profile.Domain;

            // The filename is set only when empty, so a saved profile keeps its file even after
            // its domain changes.
            if (string.IsNullOrEmpty(profile.Filename))
                profile.Filename = profile.Domain + ".json";
            Log.Verbose("SaveProfile: Profile {id} saved", profile.Id);
            await profile.FilePath.WriteIndentedAsync(profile);
        }
        catch (Exception e)
        {
            Log.Error(e, "Failed to save profile");
            // After logging, the error is rethrown, so the default-profile steps below never run
            // for a failed write.
            throw;
        }
        finally
        {
            Semaphore.Release();
        }

        // The steps below run after the release because SaveSettings takes the semaphore itself.
        if (!setAsDefault) return;

        if (Settings is null)
        {
            Log.Error("SaveProfile: Settings is null, can't save active profile");
            return;
        }

        profile.Manifest = profile.LoadManifest();
        // The setter compares by reference and stays silent for the same instance. When this
        // comparison matches, the change is announced directly so listeners re-read the profile.
        if (Profile == profile)
        {
            OnPropertyChanged(nameof(Profile));
        }
        else
        {
            Profile = profile;
        }

        Settings.Profile = profile.Id;
        await SaveSettings(Settings);
    }

    public async Task DeleteProfile(Profile profile)
    {
        if (File.Exists(profile.FilePath)) File.Delete(profile.FilePath);

        if (Settings?.Profile == profile.Id)
        {
            // Profiles are listed after the file is deleted, so the removed profile is not picked.
            // With none left, a new Profile() supplies the id.
            var newProfile = (await GetProfiles()).FirstOrDefault(new Profile());

            Settings.Profile = newProfile.Id;
            await SaveSettings(Settings);
        }

        // The in-memory profile is cleared by Id, whether or not settings referenced it.
        if (Profile?.Id == profile.Id)
            Profile = null;
    }

    public async Task<Settings> LoadSettings(string path = "")
    {
        path = string.IsNullOrEmpty(path) ? Files.SettingsFilePath : path;

        Settings? settings = null;
        var loadFailed = false;
        if (File.Exists(path))
        {
            await Semaphore.WaitAsync();
            try
            {
                // A null JSON result falls through to defaults, just like a read error.
                settings = (await NsJson.ReadFileAsync<SettingsFile>((AbsolutePath)path))?.ToSettings();
            }
            catch (Exception e)
            {
                // A read error is logged as fatal, but loading continues with a fresh Settings.
                Log.Fatal(e, "Error loading settings!");
                loadFailed = true;
            }
            finally
            {
                Semaphore.Release();
            }
        }

        settings ??= new Settings();
        if (string.IsNullOrEmpty(settings.UpdateRingKey))
        {
            settings.UpdateRingKey = NewUpdateRingKey();
            Log.Information("Generated update ring key {key}", settings.UpdateRingKey);
            // The save happens only for the main settings file after a clean read. This keeps a
            // file that failed to parse from being overwritten with defaults. It also matters
            // because SaveSettings always writes the main path, not the path passed here.
            if ((AbsolutePath)path == Files.SettingsFilePath && !loadFailed)
                await SaveSettings(settings);
        }

        return settings;
    }

    private static string NewUpdateRingKey()
    {
        // The key is 12 characters drawn by the cryptographic RNG from 62 letters and digits,
        // about 3.2e21 possible keys.
        return System.Security.Cryptography.RandomNumberGenerator.GetString(
            "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz", 12);
    }

    /// <summary>
    ///     Saves settings to file
    /// </summary>
    /// <param name="settings">Settings to save</param>
    public async Task SaveSettings(Settings settings)
    {
        await Semaphore.WaitAsync();
        try
        {
            // The write always targets the main settings path. Settings is assigned only after the
            // write succeeds, so a failed write leaves it unchanged.
            await Files.SettingsFilePath.WriteConfigAsync(SettingsFile.FromSettings(settings));
            Settings = settings;
        }
        finally
        {
            Semaphore.Release();
        }
    }

    public AirlineConfig? LoadAirlineConfig()
    {
        return AirlineConfig;
    }

    public void SaveAirlineConfig(AirlineConfig config)
    {
    }

    public License? LoadLicense()
    {
        if (Profile is null)
        {
            Log.Error("Unable to load profile");
            return null;
        }

        // The license is read from the active profile's AirlineRootPath.
        var licensePath = Profile.AirlineRootPath / "license.lic";
        if (!licensePath.FileExists()) return null;

        var fileStore = new DataStore(licensePath);
        var license = fileStore.GetItem<License>("license");
        if (license is null) return null;

        // The signature is recomputed from the loaded fields, so a file edited after saving reads
        // as no license.
        if (license.Signature != license.GenerateSignature()) return null;

        // The value 7 is passed to IsExpired, and an expired license also reads as none.
        if (license.IsExpired(7)) return null;

        return license;
    }

    public async Task SaveLicense(License license)
    {
        if (Profile is null) return;

        // The signature is computed just before writing so LoadLicense's recomputation matches.
        // Changing license fields afterwards invalidates it.
        license.Signature = license.GenerateSignature();
        // The license is written under the directory derived from Profile.Domain, which is created
        // if missing.
        var airlinePath = Files.AirlineBasePath(Profile.Domain);
        airlinePath.EnsureExistingDirectory();

        var fileStore = new DataStore(airlinePath / "license.lic");
        // The true argument creates the "license" item when the store does not have it yet.
        await fileStore.ReplaceItemAsync("license", license, true);

        License = license;
    }
}
