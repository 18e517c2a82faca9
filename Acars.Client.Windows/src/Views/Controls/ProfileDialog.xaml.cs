/*
 * Dialog for editing a profile's server URL and API key and checking them through the mediator.
 * Each edit writes straight into the profile object and marks it modified and unvalidated. The
 * secondary button runs a check that reports its result in a message box. Other buttons close at
 * once when nothing changed; otherwise a silent check runs first and the dialog closes only if it
 * succeeds, with the two flags carrying the state between handlers.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using Acars.Configuration;
using Acars.Handlers.Api;
using Acars.Handlers.Interfaces;
using Serilog;
using Wpf.Ui.Controls;

namespace Acars.Client.Windows.Views.Controls;

public partial class ProfileDialog : ContentDialog
{
    private readonly IMediatorBackground _mediator;
    /// <summary>
    /// Holds the caller's profile instance, so edits change it directly even if the dialog is later
    /// left without a successful check.
    /// </summary>
    private readonly Profile _profile;
    private readonly bool _allowClose;
    private bool _isModified;
    private bool _isValidated;

    public ProfileDialog(
        ContentDialogHost contentDialogHost,
        IMediatorBackground mediator,
        ref Profile profile,
        bool allowClose = true)
        : base(contentDialogHost)
    {
        InitializeComponent();
        _profile = profile;
        _mediator = mediator;
        _allowClose = true; // override value for now

        vmsURL.Text = _profile.Url;
        ApiKey.Password = _profile.ApiKey;

        _isModified = false;
        // Starts validated and unmodified so an untouched profile can be confirmed without a
        // request.
        _isValidated = true;
    }

    private async void BtnTestAirlineConfig_OnClick(object sender, RoutedEventArgs e)
    {
        try
        {
            await ValidateAsync();
        }
        catch (Exception exception)
        {
            Log.Error(exception, "In Test Airline Config");
        }
    }

    /// <summary>
    /// Sends the current URL and key; the first Switch branch handles success and the second
    /// handles an error, which always shows a message box. The flags set by the branch decide the
    /// return value.
    /// </summary>
    private async Task<bool> ValidateAsync(bool showMessageBox = true)
    {
        (await _mediator.Send(new AreCredentialsValid(_profile.Url, _profile.ApiKey)))
            .Switch(
                _ =>
                {
                    if (showMessageBox)
                    {
                        System.Windows.MessageBox.Show($"Credentials are valid for {_profile.Url}");
                    }

                    _isValidated = true;
                    _isModified = false;
                },
                error =>
                {
                    _isValidated = false;
                    _isModified = true;
                    System.Windows.MessageBox.Show($"Error Validating! {error.Message}");
                }
            );

        return _isValidated;
    }

    protected override async void OnButtonClick(ContentDialogButton button)
    {
        // allow close button
        if (_allowClose && button == ContentDialogButton.Close)
        {
            base.OnButtonClick(button);
            return;
        }
        
        // The secondary button only runs the check and never closes the dialog.
        if (button == ContentDialogButton.Secondary)
        {
            // trigger a request, then wait
            BtnTestAirlineConfig_OnClick(button, null);
            return;
        }

        // already validated?
        if (_allowClose && !_isModified)
        {
            // Nothing was edited, so the button closes without a request.
            base.OnButtonClick(button); // passthrough
            return;
        }

        // The continuation runs on the captured UI context, so the close happens there; a fault is
        // logged and a false result keeps the dialog open.
        await Task
            .Run(async () =>
                {
                    if (_isValidated)
                    {
                        return true;
                    }

                    return await ValidateAsync(false);
                }
            ).ContinueWith(
                task =>
                {
                    if (task.IsFaulted)
                    {
                        Log.Error(task.Exception, "In Profile Dialog validation");
                        return;
                    }

                    if (task.Result)
                    {
                        base.OnButtonClick(button);
                    }
                }, TaskScheduler.FromCurrentSynchronizationContext()
            );
    }

    private void VmsURL_OnTextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
    {
        // Every text change invalidates a previous successful check.
        _profile.Url = vmsURL.Text;
        _isModified = true;
        _isValidated = false;
    }

    private void ApiKey_OnPasswordChanged(object sender, RoutedEventArgs e)
    {
        _profile.ApiKey = ApiKey.Password;
        _isModified = true;
        _isValidated = false;
    }

    private void VmsURL_OnTextInput(object sender, System.Windows.Input.TextCompositionEventArgs e)
    {
        // Sets the same state as the TextChanged handler.
        _profile.Url = vmsURL.Text;
        _isModified = true;
        _isValidated = false;
    }
}
