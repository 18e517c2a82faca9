/*
 * Declares UI state shared with views: the action button's icon, text and kind, the cancel button,
 * the current tab, and the bottom and progress bars. It also has commands for overlays, the
 * progress box, error messages, snackbars, the data window, tab navigation and culture.
 */
using Acars.Models.Enums;

namespace Acars.Services.Interfaces;

public interface IUIStateService
{
    int ActionButtonIcon { get; set; }
    string ActionButtonText { get; set; }
    bool CancelButtonVisible { get; set; }
    ActionButton CurrentActionButton { get; set; }
    SelectedTab CurrentTab { get; set; }

    bool BottomBarVisible { get; set; }
    bool ProgressBarVisible { get; set; }
    string ProgressBarText { get; set; }

    void CloseAllOverlays();
    void ShowProgressBox(string message);
    void CloseProgressBox();
    /// <summary>
    /// The only awaitable member, so callers can wait until the error message is handled.
    /// </summary>
    Task ShowErrorMessage(string message);
    void ShowSnackbarError(string title, string error, string details = "");
    void ShowSnackbarWarning(string title, string message);
    void ShowSnackbarSuccess(string title, string message);
    void OpenDataWindow();
    void CloseDataWindow();
    void NavigateToTab(SelectedTab tab);
    void SetActionButton(ActionButton action);
    void SetCurrentCulture(string culture);
}
