/*
 * Shows snackbars in the presenter registered through SetSnackbarPresenter. The success, warning,
 * validation and error helpers each pass a fixed appearance to Show, which builds and shows the
 * control inside DispatcherHelper.RunOnMainThread. Until a presenter is set, GetSnackbarPresenter
 * throws, and that throw happens inside the dispatched action rather than in the caller.
 */
using System.ComponentModel.DataAnnotations;
using Wpf.Ui.Controls;

namespace Acars.Client.Windows.ViewComponents.Snackbar;

public class SnackbarService : ISnackbarService
{
    private SnackbarPresenter? _presenter;
    private Wpf.Ui.Controls.Snackbar? _snackbar;

    public TimeSpan DefaultTimeOut { get; set; } = TimeSpan.FromSeconds(5);

    public void SetSnackbarPresenter(SnackbarPresenter contentPresenter) => _presenter = contentPresenter;

    public SnackbarPresenter GetSnackbarPresenter() =>
        _presenter ?? throw new InvalidOperationException("The snackbar presenter is not set");

    public void ShowSuccess(string title, string message) =>
        Show(title, message, ControlAppearance.Success);

    public void ShowWarning(string title, string message) =>
        Show(title, message, ControlAppearance.Caution);

    public void Show(string title, string message, ControlAppearance appearance = ControlAppearance.Secondary,
        IconElement? icon = null, TimeSpan? timeout = null, string details = "")
    {
        DispatcherHelper.RunOnMainThread(() =>
        {
            // When details are given, the text becomes the message, a line break, then the
            // details; a null timeout falls back to DefaultTimeOut, five seconds unless
            // reassigned.
            _snackbar = new Wpf.Ui.Controls.Snackbar(GetSnackbarPresenter())
            {
                Title = title,
                Content = string.IsNullOrEmpty(details) ? message : $"{message}\n{details}",
                Appearance = appearance,
                Icon = icon,
                Timeout = timeout ?? DefaultTimeOut
            };
            _snackbar.Show();
        });
    }

    /// <summary>
    /// Each ErrorMessage becomes its own line, so two failed rules give one two-line danger
    /// snackbar.
    /// </summary>
    public void ShowValidationError(string title, IEnumerable<ValidationResult> errors) =>
        Show(title, string.Join("\n", errors.Select(e => e.ErrorMessage)), ControlAppearance.Danger);

    public void ShowError(string title, string error, string details = "") =>
        Show(title, error, ControlAppearance.Danger, null, null, details);

    /// <summary>
    /// Hides only the snackbar currently shown; with no presenter set it does nothing instead of
    /// throwing as Show does.
    /// </summary>
    public void Close() => DispatcherHelper.RunOnMainThread(() => _presenter?.HideCurrent());
}
