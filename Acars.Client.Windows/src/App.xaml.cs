/*
 * Boots the WPF client from a generic host and keeps it to one running instance. The constructor
 * hooks crash handlers, pins cultures and sets up ReactiveUI suspension with JSON state. The
 * Startup handler then prepares data paths, starts the host, checks for a running instance, runs
 * migrations and loads configuration. It shows a splash while the startup pipeline runs off the UI
 * thread, then swaps in the main window. A named mutex decides which process is first, and a named
 * auto-reset event lets later launches wake it. Unhandled exceptions from any thread end in one
 * routine that logs each inner cause and reports the outer one.
 */
using System.ComponentModel;
using System.Globalization;
using System.Net.Sockets;
using System.Threading;
using System.Windows;
using System.Windows.Markup;
using Acars.Client.Windows.Views;
using Acars.Configuration;
using Acars.Configuration.Interfaces;
using Acars.Startup;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using ReactiveUI;
using Serilog;
using BRILEVIO.Utilities;
using BRILEVIO.Utilities.GeoUtils;
using BRILEVIO.Utilities.IO.SuspensionDriver;

namespace Acars.Client.Windows;

public sealed partial class App : Application, IDisposable
{
    /// <summary>
    /// Named kernel objects are shared across processes, so every launch of the app opens the same
    /// event and mutex by these names.
    /// </summary>
    private const string UniqueEventName = "7943b55b-7a17-467d-9e56-3a5b17fac28f";
    private const string UniqueMutexName = "3ff1030b-50cd-49ff-817b-6f06732205e7";

    /// <summary>
    /// Kept as a field so the ReactiveUI lifetime hooks it attaches to this Application stay
    /// referenced for the app's life.
    /// </summary>
    private readonly AutoSuspendHelper _autoSuspendHelper;
    private readonly IHost _host;
    private readonly IServiceProvider _serviceProvider;

    private EventWaitHandle eventWaitHandle;
    private Mutex mutex;
    private bool isSecondInstance;

    private readonly UriHandler uriHandler = new();
    private readonly BackgroundWorker worker = new();

    public App(IHost host)
    {
        _host = host;
        _serviceProvider = _host.Services;

        InitializeErrorHandlers();
        InitializeCultures("en-US");

        // Created before the suspension host is configured, as ReactiveUI expects the helper to
        // exist when suspend and resume are set up.
        _autoSuspendHelper = new AutoSuspendHelper(this);
        // Used only when no saved state can be loaded, so a first run starts from a fresh
        // AppState.
        RxSuspension.SuspensionHost.CreateNewAppState = () => new AppState();
        RxSuspension.SuspensionHost.SetupDefaultSuspendResume(new JsonSuspensionDriver(Files.StateDirectory, "appState.json"));
    }

    public void Dispose()
    {
        _host.Dispose();
        uriHandler.Dispose();
        worker.Dispose();

        eventWaitHandle.Dispose();
        mutex.Dispose();
    }

    /// <summary>
    /// Exceptions in this async void handler would otherwise escape to the dispatcher, so
    /// everything sits in one try that logs fatally and ends the process.
    /// </summary>
    private async void Application_Startup(object sender, StartupEventArgs e)
    {
        try
        {
            Files.ConfigureDataPaths();

            var permissionError = Files.CheckDirectoryPermissions();
            if (!string.IsNullOrEmpty(permissionError))
            {
                MessageBox.Show($"Could not write to path {permissionError}", "Permissions Error");
                // Environment.Exit ends the process at once, so startup never continues with
                // unwritable data paths.
                Environment.Exit(-1);
            }

            await _host.StartAsync();

            // Runs after the host has started; for a later launch it signals the first instance,
            // forwards arguments and requests shutdown, and the return below skips the rest of
            // startup.
            CheckAlreadyRunning();
            if (isSecondInstance)
            {
                return;
            }
            Migrate.Run();

            SentryMetrics.StartTransaction(SentryMetrics.Category.Startup);

            var appConfig = _serviceProvider.GetRequiredService<IAppConfig>();
            await appConfig.Init();

            // Reapply chosen language
            Locales.ChangeLocale(appConfig.Settings?.CurrentCulture ?? "en-US");

            NTSGeoService.ConfigureServiceInstance();

            var splash = _serviceProvider.GetRequiredService<SplashWindow>();
            splash.SetBannerImage();
            splash.SetLogoImage();
            splash.Show();
            splash.Bootstrap();

            var bootstrapper = _serviceProvider.GetRequiredService<IStartupPipeline>();
            // Task.Run moves the pipeline to the thread pool, so the UI thread stays free to
            // render the splash while awaiting; the result is handed to the main window.
            var result = await Task.Run(() => bootstrapper.RunAsync(appConfig.Profile));

            var mainWindow = _serviceProvider.GetRequiredService<MainWindow>();
            // The main window is bootstrapped and shown before the splash closes, so a window
            // stays on screen throughout the handover.
            mainWindow.Bootstrap(result);
            splash.Hide();
            mainWindow.Show();
            splash.Close();
            SentryMetrics.EndTransaction(SentryMetrics.Category.Startup);
        }
        catch (Exception ex)
        {
            Log.Fatal(ex, "FATAL Error Launching: {error}", ex.Message);
            Environment.Exit(-1);
        }
    }

    private async void Application_Exit(object sender, ExitEventArgs e)
    {
        try
        {
            // Waits at most five seconds for hosted services; failures are only logged so exit
            // still completes.
            await _host.StopAsync(TimeSpan.FromSeconds(5));
        }
        catch (Exception ex)
        {
            Log.Warning(ex, "Error during graceful host shutdown");
        }
    }
    private void CheckAlreadyRunning()
    {
        // The out flag is true only for the process that created the mutex, which marks it as the
        // first instance.
        mutex = new Mutex(true, UniqueMutexName, out bool firstInstance);
        // Auto-reset means each Set releases one waiting thread and then resets, so each later
        // launch wakes the listener once.
        eventWaitHandle = new EventWaitHandle(false, EventResetMode.AutoReset, UniqueEventName);
        GC.KeepAlive(mutex);

        if (firstInstance)
        {
            // register uri for first instance
            var regUri = new Thread(async () =>
            {
                try
                {
                    await uriHandler.Register();
                }
                catch (Exception ex)
                {
                    Log.Error("Error registering URI: {error}", ex.Message);
                }
            });

            var t = new Thread(() =>
            {
                // WaitOne with no timeout blocks until a later instance calls Set; the loop
                // repeats for the life of the process.
                while (eventWaitHandle.WaitOne())
                {
                    // The wait runs on a worker thread, so window access is marshalled to the UI
                    // thread with BeginInvoke.
                    Current.Dispatcher.BeginInvoke(() =>
                    {
                        // Runs when someone tries to launch a second instance.
                        if (Current.MainWindow == null)
                        {
                            return;
                        }

                        switch (Current.MainWindow)
                        {
                            case SplashWindow splash:
                                splash.BringToForeground();
                                break;
                            case MainWindow mainWindow:
                                mainWindow.BringToForeground();
                                break;
                        }
                    });
                }
            });

            // It is important to mark it as background otherwise it will prevent app from exiting.
            t.IsBackground = true;
            t.Start();

            regUri.Start();

            return;
        }

        // handle uri for second instance
        string[] args = Environment.GetCommandLineArgs();
        // GetCommandLineArgs includes the executable path as its first element, followed by any
        // URI or arguments this launch received.
        Log.Information("Second instance launched, {@args}", args);
        eventWaitHandle.Set(); // Notifies the first instance in a new thread

        // Hands the arguments to the running instance through the URI handler, since this process
        // is about to shut down.
        uriHandler.ForwardToRunningInstance(args);

        isSecondInstance = true;
        Shutdown();
    }

    /// <summary>
    /// Splits the two cultures: the UI culture follows targetCulture while formatting culture is
    /// always en-US; null or empty falls back to en-US. Both culture objects are built before the
    /// try, so the try only guards the thread assignments.
    /// </summary>
    public static void InitializeCultures(string targetCulture)
    {
        if (string.IsNullOrEmpty(targetCulture))
        {
            targetCulture = "en-US";
        }

        var uiCultureInfo = CultureInfo.CreateSpecificCulture(targetCulture);
        var cultureInfo = CultureInfo.CreateSpecificCulture("en-US");

        try
        {
            Thread.CurrentThread.CurrentUICulture = uiCultureInfo;
            // The Default properties cover threads created later, while the CurrentThread
            // assignments cover the calling thread.
            CultureInfo.DefaultThreadCurrentUICulture = uiCultureInfo;

            Thread.CurrentThread.CurrentCulture = cultureInfo;
            CultureInfo.DefaultThreadCurrentCulture = cultureInfo;
        }
        catch (Exception ex)
        {
            Log.Error("Error setting thread culture: {ExMessage}", ex.Message);
        }
    }

    /// <summary>
    /// Set <see cref="FrameworkElement"/> language.
    /// </summary>
    /// <param name="targetCulture">Culture to set</param>
    private static void InitializeFrameworkCulture(string targetCulture)
    {
        if (string.IsNullOrEmpty(targetCulture))
        {
            targetCulture = "en-US";
        }

        try
        {
            var tag = CultureInfo.CreateSpecificCulture(targetCulture).IetfLanguageTag;

            FrameworkElement.LanguageProperty.OverrideMetadata(
                typeof(FrameworkElement),
                new FrameworkPropertyMetadata(
                    XmlLanguage.GetLanguage(tag)));
        }
        catch (Exception ex)
        {
            Log.Error("Error setting framework culture: {ExMessage}", ex.Message);
        }
    }

    /// <summary>
    /// Both events are routed to overloads of one handler name, which end in HandleExceptionCatch.
    /// </summary>
    private void InitializeErrorHandlers()
    {
        //I.E out of window thread exceptions.
        AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;

        //I.E async await exceptions.
        System.Threading.Tasks.TaskScheduler.UnobservedTaskException += CurrentDomain_UnhandledException;
    }

    /// <summary>
    /// Last chance Catch for our events.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void OnDispatcherUnhandledException(object sender, System.Windows.Threading.DispatcherUnhandledExceptionEventArgs e)
    {
        HandleExceptionCatch(e.Exception);
    }

    private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
    {
        HandleExceptionCatch((Exception)e.ExceptionObject);
    }

    private static void CurrentDomain_UnhandledException(object sender, System.Threading.Tasks.UnobservedTaskExceptionEventArgs e)
    {
        HandleExceptionCatch(e.Exception);
    }

    /// <summary>
    /// Catch exceptions to diffferent dump locations.
    /// Centralized for debuging purposes.
    /// </summary>
    /// <param name="ex"></param>
    private static void HandleExceptionCatch(Exception ex)
    {
        // ex stays the outer exception for reporting; inner walks down to the innermost cause.
        Exception inner = ex;
        // we want more detail on our inner exceptions
        var extra = new Dictionary<string, object>();
        // Kept only when the exception has no inner exception, in which case a single error is
        // logged below.
        string place = $"UncaughtException::{inner.GetType()}";

        // Example: an AggregateException wrapping an IOException wrapping a SocketException logs
        // the IOException, then the socket error code, and ends with inner as the SocketException.
        while (inner.InnerException != null)
        {
            inner = inner.InnerException;

            place = $"UncaughtException (unwind) {inner.GetType()}";
            if (inner is SocketException se)
            {
                Log.Error("System.Net.Sockets.SocketException, error code={code}", se.ErrorCode);
                // If several socket exceptions are nested, each overwrites this key, so the
                // innermost code is the one reported.
                extra["socket_error_code"] = se.ErrorCode;
            }
            else
            {
                Log.Error(inner, place);
            }
        }

        Log.Error(inner, "UnhandledException: {error}", place);
        // Sentry receives the outermost exception with the extra data, while the logs above carry
        // the unwound chain.
        SentryMetrics.CaptureExceptionStack(ex, extra);
    }
}
