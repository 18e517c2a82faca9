/*
 * Hosts a dashboard that shows an HTML news body in a WebView2 and a banner image chosen by the
 * current light or dark theme. Activation runs RegisterListeners, which subscribes to profile and
 * theme changes, to the view model's news, to theme changes alone and to BannerLoaded messages,
 * all tied to the activation's disposable. Incoming news is kept in the News property so a later
 * theme change can re-render it with a matching text colour. The banner is loaded from the
 * profile's assets folder, copied into a new bitmap and converted to an image source on the main
 * thread.
 */
using System;
using System.IO;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Disposables.Fluent;
using System.Reactive.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Acars.Client.Windows.Utils;
using Acars.Client.Windows.ViewModels.Controls;
using Acars.Client.Windows.Views.Components;
using Acars.Configuration.Interfaces;
using Acars.Handlers.Events;
using Acars.Managers.Interfaces;
using Acars.Models.Remote;
using MessagePipe;
using Microsoft.Web.WebView2.Core;
using Nuke.Common.IO;
using ReactiveUI;
using Serilog;
using Wpf.Ui.Appearance;

namespace Acars.Client.Windows.Views.Controls
{
    public partial class Dashboard : UserControl, IActivatableViewModel, IDisposable
    {
        private readonly IAppConfig _appConfig;
        private readonly IAppManager _appManager;
        private readonly DashboardViewModel _viewModel;
        private readonly ISubscriber<BannerLoaded> _evBannerLoaded;

        public Dashboard(
            IAppConfig appConfig,
            IAppManager appManager,
            DashboardViewModel viewModel,
            ISubscriber<BannerLoaded> evBannerLoaded
        )
        {
            InitializeComponent();
            DataContext = viewModel;
            _evBannerLoaded = evBannerLoaded;
            _appManager = appManager;
            _appConfig = appConfig;
            _viewModel = viewModel;

            // Subscriptions exist only while the control is activated and are disposed on
            // deactivation through the CompositeDisposable passed to RegisterListeners.
            this.WhenActivated(RegisterListeners);
        }

        /// <summary>
        /// Latest non-null news from the view model; it stays null until the first news arrives, so
        /// theme changes before that render nothing.
        /// </summary>
        private News News { get; set; }
        public ViewModelActivator Activator { get; } = new();

        public void Dispose()
        {
            Log.Information("Disposing Dashboard");
            WebViewControl?.Dispose();
            Activator.Dispose();
        }

        private void RegisterListeners(CompositeDisposable disposable)
        {
            // Banner
            this.WhenAnyValue(x => x._appConfig.Profile, x => x._appConfig.Settings.UserTheme,
                    (profile, theme) => (profile, theme))
                .Where(x => x.profile != null)
                .Do(_ => SetBannerImage())
                .Subscribe()
                .DisposeWith(disposable);


            // Refresh news
            this.WhenAnyValue(x => x._viewModel.News)
                .WhereNotNull()
                .ObserveOnDispatcher()
                .SelectMany(async news =>
                {
                    // Stored before rendering because the theme stream re-renders from this
                    // property, not from its own value.
                    this.News = news;
                    await RenderNews();
                    return Unit.Default;
                })
                .Subscribe()
                .DisposeWith(disposable);

            // Change theme
            this.WhenAnyValue(x => x._appConfig.Settings.UserTheme)
                .WhereNotNull()
                .DistinctUntilChanged()
                .SelectMany(async _ =>
                {
                    // DistinctUntilChanged means selecting the same theme again does not reload
                    // the page.
                    await RenderNews();
                    return Unit.Default;
                })
                .Subscribe()
                .DisposeWith(disposable);

            // Banner
            _evBannerLoaded.Subscribe(_ => SetBannerImage()).DisposeWith(disposable);
        }

        private async Task RenderNews()
        {
            if (News == null)
            {
                return;
            }

            // Any theme other than Light, including Dark, gets white text.
            var textColor =
                ThemeManagerProxy.Current.ApplicationTheme == ApplicationTheme.Light
                    ? "#000000"
                    : "#FFFFFF";

            // Doubled braces are literal CSS braces in the interpolated string; News.Body is
            // inserted as raw HTML inside a page with a transparent background.
            var body =
                $"   <html><head>\r\n   <style>\r\n       body {{\r\n         font-family:'Segoe UI', sans-serif;\r\n         background-color: transparent;\r\n         color: {textColor} !important;\r\n\r\n         /* Improve text readability */\r\n         text-rendering: optimizeLegibility;\r\n\r\n         /* Prevents thin fonts from looking 'washed out' in dark mode */\r\n         font-weight: 400;\r\n         letter-spacing: 0.01rem;\r\n       }}\r\n   </style>\r\n   </head>\r\n   <body>\r\n   {News.Body}\r\n    </body>\r\n   </html>";

            // The WebView2 core is created lazily, so NavigateToString must wait for this
            // initialisation.
            await WebViewControl.EnsureCoreWebView2Async();
            WebViewControl.NavigateToString(body);
        }

        private void SetBannerImage()
        {
            // The profile/theme stream already skips a null profile, but BannerLoaded messages
            // reach this method without that filter.
            if (_appConfig.Profile == null)
            {
                Log.Error("Banner Image: No profile loaded");
                return;
            }

            // The dark file name is used only for the Dark theme; every other theme uses this
            // name.
            var logoName = "dashboard_banner";
            if (ThemeManagerProxy.Current.ApplicationTheme == ApplicationTheme.Dark)
            {
                logoName = "dashboard_banner_dark";
            }

            // No extension is appended, so the file must exist under exactly this name.
            var bannerPath = _appConfig.Profile.AssetsPath / logoName;
            if (string.IsNullOrEmpty(bannerPath) || !File.Exists(bannerPath))
            {
                // A missing file clears the image so a banner from the previous theme or profile
                // does not remain.
                DispatcherHelper.RunOnMainThread(() =>
                {
                    BannerImage.Source = null;
                });

                return;
            }

            try
            {
                DispatcherHelper.RunOnMainThread(() =>
                {
                    System.Drawing.Bitmap image;
                    try
                    {
                        using var originalImage = new System.Drawing.Bitmap(bannerPath);
                        // Copying into a second bitmap lets the original, which holds the file
                        // open, be disposed at the end of this block.
                        image = new System.Drawing.Bitmap(originalImage); // clone
                    }
                    catch (Exception e)
                    {
                        Serilog.Log.Warning(
                            "Banner Image: Invalid image format? {name}, {err}",
                            logoName,
                            e.Message
                        );
                        // An unreadable file leaves whatever image was shown before.
                        return;
                    }

                    // The new width and height come from Images.ResizeKeepAspect applied to the
                    // image's own size.
                    var resize = Images.ResizeKeepAspect(image.Size, 300, 64, false);
                    BannerImage.Source = image.CreateBitmapSourceFromGdiBitmap();
                    BannerImage.Width = resize.Width;
                    BannerImage.Height = resize.Height;
                    // Disposed only after CreateBitmapSourceFromGdiBitmap has built the WPF source
                    // from it.
                    image.Dispose();
                });
            }
            catch (Exception e)
            {
                // Catches exceptions that escape the RunOnMainThread call; loading errors are
                // already handled by the inner catch.
                Serilog.Log.Error("Banner image error: {error}", e.Message);
            }
        }
    }
}
