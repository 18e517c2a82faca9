/*
 * Application-wide constant values: an accent colour, a map zoom limit, a landing-rate averaging
 * count, action button labels and banner asset names.
 */
namespace Acars;

public static class Constants
{
    public const string DefaultAccentColor = "#0078D7";

    public const int MapMaxZoomLevel = 13;
    public const int LandingRatesAverageNumber = 2;

    /// <summary>
    /// Display texts for the flight action buttons.
    /// </summary>
    public static class ActionButtonTexts
    {
        public const string StartFlight  = "Start Flight";
        public const string CancelFlight = "Cancel Flight";
        public const string EndFlight    = "End Flight";
        public const string FileFlight   = "File Flight";
    }

    /// <summary>
    ///     Asset names for the banner/logo images.
    /// </summary>
    public static class LogoNames
    {
        /// <summary>
        /// These are asset names, not file paths.
        /// </summary>
        public const string SplashBanner        = "splash";
        public const string SplashLogoSmall     = "splash_logo";
        public const string DashboardBanner     = "dashboard_banner";
        public const string DashboardBannerDark = "dashboard_banner_dark";
    }
}
