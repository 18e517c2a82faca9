/*
 * Contract for showing snackbar messages through a SnackbarPresenter set via SetSnackbarPresenter,
 * with shortcuts for success, warning, error and validation messages.
 */
using System.ComponentModel.DataAnnotations;
using Wpf.Ui.Controls;

namespace Acars.Client.Windows.ViewComponents.Snackbar;

public interface ISnackbarService
{
    TimeSpan DefaultTimeOut { get; set; }

    void SetSnackbarPresenter(SnackbarPresenter contentPresenter);

    SnackbarPresenter GetSnackbarPresenter();

    void ShowSuccess(string title, string message);

    void ShowWarning(string title, string message);

    void Show(string title, string message, ControlAppearance appearance = ControlAppearance.Secondary, IconElement? icon = null, TimeSpan? timeout = null, string details = "");

    /// <summary>
    /// Accepts the ValidationResult items produced by DataAnnotations validation under a single
    /// title.
    /// </summary>
    void ShowValidationError(string title, IEnumerable<ValidationResult> errors);

    void ShowError(string title, string error, string details = "");

    void Close();
}
