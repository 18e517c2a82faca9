// Stand-in for WPF-UI (Wpf.Ui services, Wpf.Ui.Appearance, Wpf.Ui.Abstractions, Wpf.Ui.DependencyInjection).
using System.Windows;
using System.Windows.Media;
using Microsoft.Extensions.DependencyInjection;
using Wpf.Ui.Abstractions;
using Wpf.Ui.Appearance;
using Wpf.Ui.Controls;

namespace Wpf.Ui
{
    public interface INavigationService
    {
        void SetNavigationControl(INavigationView navigation);
        INavigationView GetNavigationControl();
        bool Navigate(Type pageType);
    }

    public class NavigationService(INavigationViewPageProvider pageProvider) : INavigationService
    {
        private INavigationView? _navigation;

        public void SetNavigationControl(INavigationView navigation)
        {
            _navigation = navigation;
            _navigation.SetPageProviderService(pageProvider);
        }

        public INavigationView GetNavigationControl() =>
            _navigation ?? throw new ArgumentNullException(nameof(_navigation), "The navigation control is not set");

        public bool Navigate(Type pageType) => GetNavigationControl().Navigate(pageType);
    }

    public interface IContentDialogService
    {
        void SetDialogHost(ContentDialogHost dialogHost);
        ContentDialogHost? GetDialogHostEx();
        Task<ContentDialogResult> ShowAsync(ContentDialog dialog, CancellationToken cancellationToken);
    }

    public class ContentDialogService : IContentDialogService
    {
        private ContentDialogHost? _dialogHost;

        public void SetDialogHost(ContentDialogHost dialogHost) => _dialogHost = dialogHost;

        public ContentDialogHost? GetDialogHostEx() => _dialogHost;

        public Task<ContentDialogResult> ShowAsync(ContentDialog dialog, CancellationToken cancellationToken)
        {
            dialog.DialogHostEx ??= _dialogHost ?? throw new InvalidOperationException("The dialog host is not set");
            return dialog.ShowAsync(cancellationToken);
        }
    }

    public interface IThemeService;

    public class ThemeService : IThemeService;

    public class UiApplication
    {
        public static UiApplication Current { get; } = new();

        public Window? MainWindow { get; set; }
    }
}

namespace Wpf.Ui.Abstractions
{
    public interface INavigationViewPageProvider
    {
        object? GetPage(Type pageType);
    }
}

namespace Wpf.Ui.DependencyInjection
{
    public class DependencyInjectionNavigationViewPageProvider(IServiceProvider serviceProvider) : INavigationViewPageProvider
    {
        public object? GetPage(Type pageType) => serviceProvider.GetService(pageType);
    }

    public static class ServiceCollectionExtensions
    {
        public static IServiceCollection AddNavigationViewPageProvider(this IServiceCollection services) =>
            services.AddSingleton<INavigationViewPageProvider, DependencyInjectionNavigationViewPageProvider>();
    }
}

namespace Wpf.Ui.Extensions
{
    // The package's namespace holds more (not called here); the client imports it.
    internal static class NamespaceMarker
    {
    }
}

namespace Wpf.Ui.Appearance
{
    public enum ApplicationTheme { Unknown, Dark, Light, HighContrast }

    /// <summary> Keeps the applied theme; light/dark is written to the application's window and text brush resources. </summary>
    public static class ApplicationThemeManager
    {
        private static ApplicationTheme _appTheme = ApplicationTheme.Light;

        public static ApplicationTheme GetAppTheme() => _appTheme;

        /// <summary>
        /// Gives only HighContrast or Light in this stub. WPF-UI also follows the Windows dark
        /// theme.
        /// </summary>
        public static void ApplySystemTheme() => Apply(SystemParameters.HighContrast ? ApplicationTheme.HighContrast : ApplicationTheme.Light);

        /// <summary>
        /// This stub writes two brushes and ignores backgroundEffect and updateAccent. WPF-UI swaps
        /// its theme dictionaries and can also update the accent.
        /// </summary>
        public static void Apply(ApplicationTheme applicationTheme, WindowBackdropType backgroundEffect = WindowBackdropType.Mica, bool updateAccent = true)
        {
            _appTheme = applicationTheme;
            if (Application.Current == null)
                return;
            var dark = applicationTheme == ApplicationTheme.Dark;
            Application.Current.Resources["ApplicationBackgroundBrush"] = new SolidColorBrush(dark ? Color.FromRgb(32, 32, 32) : Colors.White);
            Application.Current.Resources["TextFillColorPrimaryBrush"] = new SolidColorBrush(dark ? Colors.White : Colors.Black);
        }
    }

    public static class ApplicationAccentColorManager
    {
        public static void Apply(Color systemAccent, ApplicationTheme applicationTheme = ApplicationTheme.Light, bool systemGlassColor = false)
        {
            if (Application.Current != null)
                Application.Current.Resources["AccentFillColorDefaultBrush"] = new SolidColorBrush(systemAccent);
        }
    }
}
