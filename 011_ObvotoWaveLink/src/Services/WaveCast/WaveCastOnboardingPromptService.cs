/*
 * Shows the Wave Cast onboarding dialog the first time the engine reports a licensed state, then
 * may follow it with a location access prompt. Build subscribes to license changes and also checks
 * the current state at once; later changes are checked on the dispatcher. A persisted setting is
 * written before the dialog is shown, so it appears at most once across launches, even when no
 * window exists or showing fails. If the user closes the onboarding dialog, the location step asks
 * Windows for the grant or opens the location settings page, depending on whether Windows can
 * still prompt. Dispose detaches the handler.
 */
using Obvoto.WaveLink.AppLogic.Datatypes.Enums;
using Obvoto.WaveLink.AppLogic.Services.WaveCast;
using Obvoto.WaveLink.AppLogic.Settings;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.Core.WindowsShell;
using Obvoto.BaseClasses.WinUI;
using Obvoto.BaseClasses.WinUI.Ui;
using Obvoto.WaveLink.Views.WaveCast;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Microsoft.Extensions.Logging;

namespace Obvoto.WaveLink.Services.WaveCast;

/// <summary>
/// Shows the Wave Cast onboarding dialog once, on the first licensed state.
/// </summary>
public sealed class WaveCastOnboardingPromptService : IWaveCastOnboardingPromptService, IDisposable
{
    /// <summary>
    /// Where Windows lets the user toggle location services, for a grant that can only be
    /// given from the settings app.
    /// </summary>
    private static readonly Uri LocationSettingsUri = new Uri("ms-settings:privacy-location");

    private readonly IWaveCastEngine                                     _engine;
    private readonly IDialogService                                      _dialogService;
    private readonly ISettingsService                                    _settings;
    private readonly IDispatcherQueueWrapper                             _dispatcher;
    private readonly IApplicationBase                                    _applicationBase;
    private readonly IPermissionMonitor                                  _permissionMonitor;
    private readonly ILauncherWrapper                                    _launcher;
    private readonly ILogger<WaveCastOnboardingPromptService>            _logger;
    /// <summary>
    /// Guards Build so the license handler is attached only once.
    /// </summary>
    private          bool                                                _built;

    public WaveCastOnboardingPromptService(
        IWaveCastEngine                                engine,
        IDialogService                                 dialogService,
        ISettingsService                               settings,
        IDispatcherQueueWrapper                        dispatcher,
        IApplicationBase                               applicationBase,
        IPermissionMonitor                             permissionMonitor,
        ILauncherWrapper                               launcher,
        ILogger<WaveCastOnboardingPromptService>       logger)
    {
        _engine            = engine;
        _dialogService     = dialogService;
        _settings          = settings;
        _dispatcher        = dispatcher;
        _applicationBase   = applicationBase;
        _permissionMonitor = permissionMonitor;
        _launcher          = launcher;
        _logger            = logger;
    }

    public void Build()
    {
        if (_built) { return; }
        _built = true;

        _engine.LicenseStateChanged += OnLicenseStateChanged;
        // The engine may already be licensed by the time this runs on a later launch.
        CheckAndShow(_engine.GetLicenseState());
    }

    private void OnLicenseStateChanged(object? sender, WaveCastLicenseState state)
    {
        // The state carried by the event is the one checked, once the dispatcher runs the queued
        // call.
        _dispatcher.TryEnqueue(() => CheckAndShow(state));
    }

    private void CheckAndShow(WaveCastLicenseState state)
    {
        // An unlicensed state leaves the setting unset, so a later licensed state can still show
        // the onboarding.
        if (!state.IsLicensed()) { return; }

        if (_settings.Get<bool>(AppLogicSettings.WaveCastOnboardingShown))
        {
            _logger.LogInformation(
                "Wave Cast is licensed (state={State}) but onboarding was already shown previously — not showing it again",
                state);
            return;
        }

        _logger.LogInformation(
            "Wave Cast is licensed (state={State}) and onboarding has not been shown yet — showing it",
            state);
        // Recorded up front: the onboarding is shown at most once, whether or not the
        // user ever gets to the end of it.
        _settings.Set(AppLogicSettings.WaveCastOnboardingShown, true);

        // With no main window the onboarding is skipped for good, because the setting above is
        // already stored.
        var window = _applicationBase.MainWindow;
        if (window is null)
        {
            _logger.LogWarning("No active window available to host the Wave Cast onboarding dialog");
            return;
        }

        _logger.LogInformation("Showing the Wave Cast onboarding dialog");
        // Not awaited; ShowAsync catches and logs its own exceptions.
        _ = ShowAsync(window);
    }

    private async Task ShowAsync(IWindowBase window)
    {
        try
        {
            WaveCastOnboardingDialog? dialog = null;
            // The dialog instance is captured in the configure callback so WasClosedByUser can be
            // read after the await.
            await _dialogService.ShowDialogAsync<WaveCastOnboardingDialog>(window, d => dialog = d);
            _logger.LogInformation("Wave Cast onboarding dialog dismissed");

            // The location access prompt follows once the onboarding dialog has closed,
            // and only when the user closed it.
            if (dialog?.WasClosedByUser == true)
            {
                await ShowLocationAccessIfNeededAsync(window);
            }
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Failed to show the Wave Cast onboarding dialogs");
        }
    }

    /// <summary>
    /// Does not consult the onboarding setting, so each call can ask again when access is not
    /// granted.
    /// </summary>
    internal async Task ShowLocationAccessIfNeededAsync(IWindowBase window)
    {
        // Taken once; every later decision in this method uses this snapshot, not the permission
        // state after the dialog.
        var snapshot = _permissionMonitor.Snapshot;
        if (snapshot.WifiGranted)
        {
            _logger.LogInformation("Location access is already granted — not asking for it");
            return;
        }

        _logger.LogInformation(
            "Asking for location access (Windows can prompt: {CanPrompt})",
            snapshot.CanPromptForWifi);
        var result = await _dialogService.ShowDialogAsync<WaveCastLocationAccessDialog>(
            window,
            d => d.SetCanPrompt(snapshot.CanPromptForWifi));
        // Any result other than Primary, including None, counts as the user skipping location
        // access.
        if (result != Microsoft.UI.Xaml.Controls.ContentDialogResult.Primary)
        {
            _logger.LogInformation("Location access skipped");
            return;
        }

        if (snapshot.CanPromptForWifi)
        {
            // The result of the request is only logged; nothing else depends on it.
            var afterRequest = await _permissionMonitor.RequestInitialPermissionsAsync();
            _logger.LogInformation(
                "Location access answered — granted: {Granted}",
                afterRequest.WifiGranted);
        }
        else
        {
            // Windows cannot prompt, so the grant has to be given in Windows settings.
            await _launcher.LaunchInBrowserAsync(LocationSettingsUri);
        }
    }

    public void Dispose()
    {
        _engine.LicenseStateChanged -= OnLicenseStateChanged;
    }
}
