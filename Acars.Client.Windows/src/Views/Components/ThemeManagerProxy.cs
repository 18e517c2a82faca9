/*
 * Keeps the app's chosen theme and accent color in one shared instance and pushes them to WPF-UI.
 * The constructor subscribes to CurrentTheme, so each change runs Apply on the main thread. Apply
 * resolves System to the operating system's theme, stores the result in ApplicationTheme, then
 * applies it with a Mica backdrop and the accent color. SetWindow registers the given window as
 * WPF-UI's main window.
 */
using System;
using System.Reactive.Linq;
using System.Windows.Media;
using Acars.Models.Client.DTO;
using Acars.Models.Client.Enums;
using CommunityToolkit.Mvvm.ComponentModel;
using ReactiveUI;
using Serilog;
using Wpf.Ui.Appearance;
using Wpf.Ui.Controls;

namespace Acars.Client.Windows.Views.Components;

public partial class ThemeManagerProxy : ObservableObject
{
    public static ThemeManagerProxy Current { get; } = new();

    [ObservableProperty]
    private Color _accentColor;

    [ObservableProperty]
    private UserTheme _currentTheme;
    
    private FluentWindow _window;
    
    [ObservableProperty]
    ApplicationTheme applicationTheme;

    public ThemeManagerProxy()
    {
        RegisterListeners();
    }

    public void SetWindow(FluentWindow win)
    {
        _window = win;
        Wpf.Ui.UiApplication.Current.MainWindow = win;
    }
    
    private void RegisterListeners()
    {
        // Only CurrentTheme is observed; changing AccentColor alone does not reapply anything
        // until Apply is called.
        this.WhenAnyValueUnsafe(x => x.CurrentTheme)
            .ObserveOn(RxSchedulers.MainThreadScheduler)
            .Do(_ => Apply())
            .Subscribe();
    }
    
    public ApplicationTheme UserThemeToApplicationTheme(UserTheme ut)
    {
        // System has no direct mapping and throws here, which is why Apply handles it first.
        return ut switch
        {
            UserTheme.Light => ApplicationTheme.Light,
            UserTheme.Dark => ApplicationTheme.Dark,
            _ => throw new ArgumentOutOfRangeException(nameof(ut), ut, null)
        };
    }

    public void Apply()
    {
        DispatcherHelper.RunOnMainThread(() =>
        {
            try
            {
                ApplicationTheme theme;
                if (CurrentTheme == UserTheme.System)
                {
                    ApplicationThemeManager.ApplySystemTheme();
                    theme = ApplicationThemeManager.GetAppTheme();
                }
                else
                {
                    theme = UserThemeToApplicationTheme(CurrentTheme);
                }
                ApplicationTheme = theme;
                ApplicationThemeManager.Apply(ApplicationTheme, WindowBackdropType.Mica);
                // The accent is applied with the resolved theme, so System uses the detected light
                // or dark value.
                ApplicationAccentColorManager.Apply(AccentColor, ApplicationTheme);
            }
            catch (Exception e)
            {
                // Failures are logged and swallowed, so a bad value never reaches the caller.
                Log.Error("Error applying theme: {error}", e);
            }
        });
    }
}
