/*
 * Code-behind for the startup splash window. Bootstrap ends the process when there are no
 * settings, and opens on the Settings tab when no usable profile exists. SetBannerImage and
 * SetLogoImage load per-profile images from the assets folder of the profile's domain. They scale
 * those images into fixed bounds and time each load with a Sentry span that is finished in
 * finally. The banner falls back to a bundled image, while the logo is left unchanged when its
 * asset is missing or broken.
 */
using System.Drawing;
using System.IO;
using System.Windows;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using Acars.Configuration;
using Acars.Configuration.Interfaces;
using Acars.Models.Enums;
using Acars.Managers.Interfaces;
using Acars.Client.Windows.Utils;
using ReactiveUI;
using Sentry;
using Serilog;
using BRILEVIO.Utilities;
using Image = System.Windows.Controls.Image;

namespace Acars.Client.Windows.Views;

public partial class SplashWindow
{
    private readonly IAppConfig _appConfig;
    private readonly IAppManager _appManager;



    public SplashWindow(IAppConfig appConfig, IAppManager appManager)
    {
        _appConfig = appConfig;
        _appManager = appManager;
        InitializeComponent();
    }

    public void BringToForeground()
    {
        if (WindowState == WindowState.Minimized || Visibility == Visibility.Hidden)
        {
            Show();
            WindowState = WindowState.Normal;
        }

        // According to some sources these steps gurantee that an app will be brought to foreground.
        Activate();
        Topmost = true;
        Topmost = false;
        Focus();
    }


    /// <summary>
    /// Environment.Exit ends the process with code -1, so nothing after it runs when Settings is
    /// null.
    /// </summary>
    public void Bootstrap()
    {
        if (_appConfig.Settings == null)
        {
            Log.Fatal("No settings file found, exiting");
            Environment.Exit(-1);
        }

        // Read and set some stuff we use throughout the app
        Log.Information("Beta Enabled: {enabled}", _appConfig.Settings.UpdateCheckBeta);

        // Trigger the setup tab if we don't have an VA assigned
        if (string.IsNullOrEmpty(_appConfig.Settings.Profile) || _appConfig.Profile?.SimType == Acars.Models.SimClient.Enums.SimType.None)
        {
            _appManager.StartupTab = SelectedTab.Settings;
        }
    }

    protected void LoadDefaultSplashBanner()
    {
        // Pack URI pointing to a resource compiled into the application assembly. It works without
        // any profile assets on disk.
        var uri = new Uri("pack://application:,,,/Resources/SplashScreen.png");
        var bitmap = new BitmapImage();
        bitmap.BeginInit();
        bitmap.UriSource = uri;
        bitmap.EndInit();
        VaSplashBanner.Source = bitmap;
    }

    public void SetBannerImage()
    {
        // No profile selected, so no banner to use, loading default banner
        if (_appConfig.Profile == null)
        {
            LoadDefaultSplashBanner();
            return;
        }

        var span = SentryMetrics.GetSpan(SentryMetrics.Category.UI, "set-banner-image");
        try
        {
            var assetPath = Files.AssetsFilePath(_appConfig.Profile.Domain, "splash");
            if (!File.Exists(assetPath))
            {
                LoadDefaultSplashBanner();
                return;
            }

            System.Drawing.Bitmap bitmap;
            // A Bitmap loaded from a file keeps that file locked while it lives. Copying it and
            // disposing the original releases the asset file, while the copy stays usable.
            using (var tempBitmap = new System.Drawing.Bitmap(assetPath))
            {
                bitmap = new System.Drawing.Bitmap(tempBitmap);
            }
            
            // Resize the bitmap while retaining aspect ratio
            var newBitmapSize = Images.ResizeKeepAspect(bitmap.Size, 500, 375);
            // Only the Image control gets the scaled size, which fits within 500×375. The bitmap
            // itself keeps its original pixel dimensions.
            VaSplashBanner.Width = newBitmapSize.Width;
            VaSplashBanner.Height = newBitmapSize.Height;

            // Extract and wire 
            VaSplashBanner.Source = Images.CreateBitmapSourceFromGdiBitmap(bitmap);
            bitmap.Dispose();
        }
        catch (Exception e)
        {
            // Any failure while reading, copying or converting falls back to the default banner,
            // so the splash never shows an empty banner.
            Log.Error("Splash banner error: {error}", e.Message);
            LoadDefaultSplashBanner();
        }
        finally
        {
            span?.Finish();
        }
    }

    public void SetLogoImage()
    {
        // Without a profile there is no logo, and the control keeps whatever its XAML sets.
        if (_appConfig.Profile == null)
        {
            return;
        }

        var span = SentryMetrics.GetSpan(SentryMetrics.Category.UI, "logo-image");
        try
        {
            var assetPath = Files.AssetsFilePath(_appConfig.Profile.Domain, "splash_logo");
            if (!File.Exists(assetPath))
            {
                return;
            }

            System.Drawing.Bitmap bitmap;
            using (var tempBitmap = new System.Drawing.Bitmap(assetPath))
            {
                bitmap = new System.Drawing.Bitmap(tempBitmap);
            }
            
            // Resize the bitmap while retaining aspect ratio
            var newBitmapSize = Images.ResizeKeepAspect(bitmap.Size, 150, 150);
            VaSplashLogo.Width = newBitmapSize.Width;
            VaSplashLogo.Height = newBitmapSize.Height;

            // Extract and wire
            VaSplashLogo.Source = Images.CreateBitmapSourceFromGdiBitmap(bitmap);
            bitmap.Dispose();
        }
        catch (Exception e)
        {
            // Unlike the banner, the logo has no fallback image. An error is only logged.
            Log.Error("Splash image error: {error}", e.Message);
        }
        finally
        {
            span?.Finish();
        }
    }
}
