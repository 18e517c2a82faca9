/*
 * Provides the UI and audio services that tests hand to the client. RecordingUiState keeps what
 * the client sets in plain properties, and SilentAudio accepts every call and does nothing.
 */
using Acars.Models.Enums;
using Acars.Services.Interfaces;
using Nuke.Common.IO;

namespace Acars.Tests.Core;

/// <summary>The WPF client's UI state, reduced to what a test reads back: the tab, the action button and the errors shown.</summary>
public sealed class RecordingUiState : IUIStateService
{
    /// <summary>
    /// ShowErrorMessage adds the message as given, and ShowSnackbarError adds it as "title: error
    /// details". Warning and success snackbars are not recorded.
    /// </summary>
    public List<string> Errors { get; } = [];
    public int ActionButtonIcon { get; set; }
    public string ActionButtonText { get; set; } = "";
    public bool CancelButtonVisible { get; set; }
    public ActionButton CurrentActionButton { get; set; }
    public SelectedTab CurrentTab { get; set; }
    public bool BottomBarVisible { get; set; }
    public bool ProgressBarVisible { get; set; }
    public string ProgressBarText { get; set; } = "";
    public void CloseAllOverlays() { }
    /// <summary>
    /// Only visibility is tracked here. The message is dropped and ProgressBarText is left
    /// unchanged.
    /// </summary>
    public void ShowProgressBox(string message) => ProgressBarVisible = true;
    public void CloseProgressBox() => ProgressBarVisible = false;
    public Task ShowErrorMessage(string message) { Errors.Add(message); return Task.CompletedTask; }
    public void ShowSnackbarError(string title, string error, string details = "") => Errors.Add($"{title}: {error} {details}");
    public void ShowSnackbarWarning(string title, string message) { }
    public void ShowSnackbarSuccess(string title, string message) { }
    public void OpenDataWindow() { }
    public void CloseDataWindow() { }
    public void NavigateToTab(SelectedTab tab) => CurrentTab = tab;
    public void SetActionButton(ActionButton action) => CurrentActionButton = action;
    public void SetCurrentCulture(string culture) { }
}

/// <summary>
/// Every member is empty, so tests run without sound output or an output device.
/// </summary>
public sealed class SilentAudio : IAudioService
{
    public void PlayAppNotification(NotificationAudioFiles notificationType) { }
    public void PlayFile(AbsolutePath path) { }
    public void InitOutputDevice(string deviceDescription) { }
}
