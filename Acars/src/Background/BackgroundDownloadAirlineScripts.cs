/*
 * Downloads the airline-defined configuration once, on a BackgroundWorker thread started by Start,
 * but only when the airline config setting is on and the license is premium.
 */
using System.ComponentModel;

namespace Acars.Background;

public class BackgroundDownloadAirlineScripts
{
    private readonly IAppConfig _appConfig;
    private readonly IConfigService _configService;
    private readonly BackgroundWorker _worker;

    public BackgroundDownloadAirlineScripts(IAppConfig appConfig, IConfigService configService)
    {
        _configService = configService;
        _appConfig = appConfig;
        _worker = new BackgroundWorker();
        _worker.DoWork += WorkerOnDoWork;
    }

    public void Start()
    {
        _worker.RunWorkerAsync();
    }

    private async void WorkerOnDoWork(object? sender, DoWorkEventArgs e)
    {
        try
        {
            // Only download airline scripts if the option is enabled,
            // and we're a premium license holder
            if (_appConfig.AppSettings.App.DownloadAirlineConfig && _appConfig.License.Premium)
                await _configService.LoadAirlineDefinedConfig(_appConfig.Profile, _appConfig.AirlineConfig);
        }
        catch (Exception ex)
        {
            // The handler is async void, so no caller could observe its exceptions; they are
            // logged here.
            Log.Error(ex, "Error downloading airline scripts");
        }
    }
}
