/*
 * Declares the application-wide state shared across the app: the user, session, airlines, flight
 * plan, news, sim runtime, startup tab and root package manifest, plus a ReactiveUI activator for
 * activation lifecycles. Its methods load a profile, migrate a profile's database, load scenery
 * data for a sim type, and write verification hashes for a directory.
 */
using Acars.Configuration;
using Acars.Models.Client;
using Acars.Models.Enums;
using Acars.Models.Remote;
using Acars.Models.SimClient.Enums;
using Acars.Notifications;
using Acars.SimClient.Interfaces;
using Nuke.Common.IO;
using ReactiveUI;

namespace Acars.Managers.Interfaces
{
    public interface IAppManager
    {
        Discord DiscordClient { get; set; }
        ViewModelActivator Activator { get; }
        AirlineCollection Airlines { get; set; }
        FlightPlan FlightPlan { get; set; }
        Flight LoadFlight { get; set; }
        News News { get; set; }
        Session? Session { get; set; }
        ISimRuntime SimRuntime { get; set; }
        SelectedTab StartupTab { get; set; }
        User? User { get; set; }
        bool IsActive { get; set; }
        PackageManifest RootManifest { get; set; }

        Task LoadProfile(Profile profile);
        Task MigrateDatabase(Profile profile);
        Task LoadSceneryDb(SimType simType);
        /// <summary>
        /// Both overloads return a LogItem: this one takes a prepared item, the other builds one
        /// from a type and text.
        /// </summary>
        Task<LogItem> AddDisplayLog(LogItem log);
        Task<LogItem> AddDisplayLog(LogType logType, string log);
        void GenerateVerificationHashes(AbsolutePath directory, bool replaceExisting = true);
    }
}
