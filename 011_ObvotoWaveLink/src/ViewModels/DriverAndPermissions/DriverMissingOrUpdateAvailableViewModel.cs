/*
 * Drives the screen shown when the audio driver is missing, outdated or broken. It chooses a UI
 * mode, either from the driver service's state or from a caller-forced mode. Title, texts and
 * which commands are enabled all follow from that mode. The install command runs the service's
 * silent install and then either completes NotifyFinished with true or stays on the screen with an
 * error whose description comes from the latest setup result. The skip command postpones optional
 * updates and completes NotifyFinished with false. IsInstalling gates both commands. Because the
 * error override is a plain field, every change to it must be followed by a manual
 * ErrorDescription notification.
 */
using System;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Obvoto.BaseClasses.Core.DriverUpdate;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Services;
using Obvoto.WaveLink.AppLogic.Services.DriverUpdate;
using Microsoft.Extensions.Logging;

namespace Obvoto.WaveLink.ViewModels.DriverAndPermissions;

internal partial class DriverMissingOrUpdateAvailableViewModel : ObservableObject
{
    /// <summary>
    /// A link identifier handed to the link service, which resolves and opens it; it is not a URL
    /// itself.
    /// </summary>
    private const string DriverInstallFailedHelpLink = "ewlhelp_driver_install_failed";

    private readonly IDriverUpdateService _driverUpdateService;
    private readonly ILocalizationManager _localizationManager;
    private readonly IObvotoLinkService _obvotoLinkService;

    private readonly ILogger<DriverMissingOrUpdateAvailableViewModel> _log;
    private readonly UIMode _uiMode;
    /// <summary>
    /// Set only by the forced-mode constructor; it hides the skip option and makes every install
    /// attempt reinitialize the service with force before installing.
    /// </summary>
    private readonly bool _forceReinstall; // Whether to force-install the driver (bypasses the need for update)

    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(RequestInstallOrUpdateDriverCommand))]
    [NotifyCanExecuteChangedFor(nameof(SkipDriverUpdateCommand))]
    private bool _isInstalling;

    [ObservableProperty]
    private bool _hasError;

    /// <summary>
    /// Once true, the skip command stays disabled, because CanSkipDriverUpdate checks it and the
    /// attribute re-queries that command's CanExecute.
    /// </summary>
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(SkipDriverUpdateCommand))]
    private bool _isDriverRepairRequired;  // True when the driver is missing or TlSetupFx reported a failure exit code (WL-1985)

    // Optional help / explanation text shown in the error area when the
    // driver installation could not be completed (WL-1985). Overrides the
    // generic error description when set, so the user can immediately see
    // WHY the installation failed (admin rights, a still-connected device,
    // a Windows restart required, ...).
    private string? _errorDescriptionOverride;

    public enum UIMode
    {
        DriverMissing,
        DriverUpdateAvailable,
        DriverIncompleteInstallation // Missing or corrupt files - requires restart action
    }

    /// <summary>
    /// Skipping is offered only for an optional update reached through the service-driven
    /// constructor; any forced-mode instance returns false here.
    /// </summary>
    public bool IsSkipAvailable => _uiMode == UIMode.DriverUpdateAvailable && _forceReinstall == false;

    /// <summary>
    /// Each mode maps to its own localized key; the discard arm returns an empty string for values
    /// outside the enum.
    /// </summary>
    public string Title => _uiMode switch
    {
        UIMode.DriverMissing => _localizationManager.Get("Driver_Title_Missing"),
        UIMode.DriverUpdateAvailable => _localizationManager.Get("Driver_Title_UpdateAvailable"),
        UIMode.DriverIncompleteInstallation => _localizationManager.Get("Driver_Title_Issue"),
        _ => string.Empty
    };

    public string Description => _uiMode switch
    {
        UIMode.DriverMissing => _localizationManager.Get("Driver_Description_Missing"),
        UIMode.DriverUpdateAvailable => _localizationManager.Get("Driver_Description_UpdateAvailable"),
        UIMode.DriverIncompleteInstallation => _localizationManager.Get("Driver_Description_IncompleteInstallation"),
        _ => string.Empty
    };

    public string InstallOrUpdateDriver => _uiMode switch
    {
        UIMode.DriverMissing => _localizationManager.Get("Driver_Action_Install"),
        UIMode.DriverUpdateAvailable => _localizationManager.Get("Driver_Action_Update"),
        UIMode.DriverIncompleteInstallation => _localizationManager.Get("Driver_Action_Repair"),
        _ => string.Empty
    };

    public string Footer => _uiMode switch
    {
        UIMode.DriverMissing => _localizationManager.Get("Driver_Footer_Missing"),
        UIMode.DriverUpdateAvailable => _localizationManager.Get("Driver_Footer_UpdateAvailable"),
        UIMode.DriverIncompleteInstallation => _localizationManager.Get("Driver_Footer_Restart"),
        _ => string.Empty
    };

    /// <summary>
    /// Callers await this to learn the outcome: true after a successful or already-current install,
    /// false after a skip. TrySetResult is used so repeated completions do not throw.
    /// </summary>
    public TaskCompletionSource<bool> NotifyFinished { get; init; } = new();

    public DriverMissingOrUpdateAvailableViewModel(
        IDriverUpdateService driverUpdateService,
        ILocalizationManager localizationManager,
        IObvotoLinkService obvotoLinkService,
        ILogger<DriverMissingOrUpdateAvailableViewModel> log)
    {
        _driverUpdateService = driverUpdateService;
        _localizationManager = localizationManager;
        _obvotoLinkService = obvotoLinkService;
        _log = log;

        // If the driver is installed and no update is available, neither branch runs and _uiMode
        // keeps its default value, which is DriverMissing as the first enum member.
        if (!driverUpdateService.IsDriverInstalled)
        {
            _uiMode = UIMode.DriverMissing;
        }
        else if (driverUpdateService.IsDriverUpdateAvailable)
        {
            _uiMode = UIMode.DriverUpdateAvailable;
        }
    }

    public DriverMissingOrUpdateAvailableViewModel(
        IDriverUpdateService driverUpdateService,
        ILocalizationManager localizationManager,
        IObvotoLinkService obvotoLinkService,
        ILogger<DriverMissingOrUpdateAvailableViewModel> log,
        UIMode forcedMode,
        TlSetupFxInstallResult? tlSetupFxResult = null)
    {
        _driverUpdateService = driverUpdateService;
        _localizationManager = localizationManager;
        _obvotoLinkService = obvotoLinkService;
        _log = log;
        _uiMode = forcedMode;
        _forceReinstall = true;

        // A result from an earlier setup run is turned into help text at once, so the screen opens
        // already showing the error.
        if (tlSetupFxResult is not null)
        {
            _errorDescriptionOverride = TlSetupFxHelpTextResolver.Resolve(tlSetupFxResult, localizationManager);
            // Assigning the backing field rather than HasError raises no change notification
            // during construction.
            _hasError = true;
        }
    }

    public string ErrorTitle => _localizationManager.Get("DriverUpdate_Failed_Title");
    public string ErrorDescription => _errorDescriptionOverride ?? _localizationManager.Get("DriverUpdate_Failed_Desc");
    public string ErrorHelpLinkText => _localizationManager.Get("Driver_Action_GetHelp");

    private bool CanRequestInstallOrUpdateDriver() => !IsInstalling;

    /// <summary>
    /// Besides the mode check, skipping also requires that no install is running, that no repair is
    /// pending and that a driver is actually installed.
    /// </summary>
    private bool CanSkipDriverUpdate() => IsSkipAvailable && !IsInstalling && !IsDriverRepairRequired && _driverUpdateService.IsDriverInstalled;

    [RelayCommand(CanExecute = nameof(CanSkipDriverUpdate))]
    private void SkipDriverUpdate()
    {
        // Commands can be executed directly without consulting CanExecute, so the condition is
        // checked again before postponing.
        if (CanSkipDriverUpdate() == false)
        {
            _log.LogWarning("Cannot skip driver update: driver missing, repair required, or installation in progress");
            return;
        }

        _log.LogInformation("User skipped the driver update for this session");
        _driverUpdateService.PostponeOptionalDriverUpdates();
        NotifyFinished.TrySetResult(false);
    }

    [RelayCommand]
    private async Task OpenDriverInstallHelpAsync()
    {
        try
        {
            // Failures are logged and swallowed so the async command never faults.
            await _obvotoLinkService.LaunchAsync(DriverInstallFailedHelpLink);
        }
        catch (Exception ex)
        {
            _log.LogError(ex, "Failed to open the driver install help link");
        }
    }

    [RelayCommand(CanExecute = nameof(CanRequestInstallOrUpdateDriver))]
    private async Task RequestInstallOrUpdateDriverAsync()
    {
        // Setting IsInstalling disables both commands for the whole attempt. The earlier error
        // state is cleared so a new attempt starts clean.
        IsInstalling = true;
        HasError = false;
        _errorDescriptionOverride = null;
        // The override is not an observable property, so bindings learn about its reset only
        // through this explicit notification.
        OnPropertyChanged(nameof(ErrorDescription));

        try
        {
            _log.LogInformation("User requested driver install/update (UIMode={UIMode}, forceReinstall={ForceReinstall}) (WL-1985)", _uiMode, _forceReinstall);

            if (_forceReinstall)
            {
                await _driverUpdateService.ReinitializeWithForceInstallAsync();
            }

            var result = await _driverUpdateService.InstallDriverSilentlyAsync();

            // On the normal path, UpToDate means the screen was shown for nothing the service now
            // sees. The service is reinitialized with force, and the install is retried exactly
            // once.
            if (result == DriverUpdateResult.UpToDate && !_forceReinstall)
            {
                _log.LogWarning("Driver install reported up to date while still on the driver-missing/update screen; forcing a recheck");
                await _driverUpdateService.ReinitializeWithForceInstallAsync();
                result = await _driverUpdateService.InstallDriverSilentlyAsync();
            }

            // The main window is shown after the install returns, whatever the result; it is
            // skipped only if an exception is thrown first.
            App.Current?.ShowMainWindow();

            if (result == DriverUpdateResult.SuccessRebootNeeded)
            {
                _log.LogWarning("Driver install succeeded but requires a system restart to take full effect");
            }

            // UpToDate counts as success only if the service now reports the driver installed. For
            // example, UpToDate with no driver falls through to the error path.
            if (result is DriverUpdateResult.Success or DriverUpdateResult.SuccessRebootNeeded ||
                (result == DriverUpdateResult.UpToDate && _driverUpdateService.IsDriverInstalled))
            {
                _log.LogInformation("Driver install/update completed successfully: {Result} (WL-1985)", result);
                NotifyFinished.TrySetResult(true);
                return;
            }

            _log.LogWarning("Driver install did not complete from this screen: {Result}", result);

            // Repair is required when the driver is missing or when either the fresh or the cached
            // setup result has a non-zero exit code.
            IsDriverRepairRequired = !_driverUpdateService.IsDriverInstalled ||
                                     _driverUpdateService.LastTlSetupFxResult is { ExitCode: not 0 } ||
                                     _driverUpdateService.LastKnownTlSetupFxResult is { ExitCode: not 0 };

            // The error text is picked in order of precedence. A fresh setup result gets a
            // code-specific help text, and a cached one gets the generic issue text with its code.
            // UpToDate or Error with no setup result gets the download/start-failure text.
            // Otherwise the default failed description remains.
            if (_driverUpdateService.LastTlSetupFxResult is { } tlSetupFxResult)
            {
                _log.LogInformation("Showing help text for fresh TlSetupFx result: operation '{Operation}', exit code {ExitCode} (WL-1985)", tlSetupFxResult.Operation, tlSetupFxResult.ExitCode);
                _errorDescriptionOverride = TlSetupFxHelpTextResolver.Resolve(tlSetupFxResult, _localizationManager);
                OnPropertyChanged(nameof(ErrorDescription));
            }
            else if (_driverUpdateService.LastKnownTlSetupFxResult is { } cachedSetupFxResult)
            {
                _log.LogInformation("Showing generic help text with last known TlSetupFx exit code {ExitCode} (unchanged registry result) (WL-1985)", cachedSetupFxResult.ExitCode);
                _errorDescriptionOverride = _localizationManager.GetFormatted("Driver_Issue_WithCode", _localizationManager.Get("Driver_Issue_Generic"), cachedSetupFxResult.ExitCode);
                OnPropertyChanged(nameof(ErrorDescription));
            }
            else if (result is DriverUpdateResult.UpToDate or DriverUpdateResult.Error)
            {
                _log.LogInformation("Showing download/start-failure help text; no TlSetupFx result recorded for result {Result} (WL-1985)", result);
                _errorDescriptionOverride = _localizationManager.Get("Driver_Issue_DownloadOrStartFailed");
                OnPropertyChanged(nameof(ErrorDescription));
            }

            // Set last, so the error area appears only after the description has been chosen.
            HasError = true;
        }
        catch (Exception ex)
        {
            _log.LogError(ex, "Unhandled exception while installing/updating the driver from the driver-missing screen");
            // The repair state is recomputed the same way, but the override stays null, so the
            // generic failed description is shown.
            IsDriverRepairRequired = !_driverUpdateService.IsDriverInstalled ||
                                     _driverUpdateService.LastTlSetupFxResult is { ExitCode: not 0 } ||
                                     _driverUpdateService.LastKnownTlSetupFxResult is { ExitCode: not 0 };
            HasError = true;
        }
        finally
        {
            // Runs on every path, including success, so the commands are re-enabled and their
            // CanExecute re-evaluated.
            IsInstalling = false;
        }
    }
}

// Maps a WL-1985 TlSetupFx setup exit code (TlSeupError.h) to a user-facing help
// text so the on-screen error area can tell the user what actually went wrong
// (for example admin rights required, a device still connected, ...).
internal static class TlSetupFxHelpTextResolver
{
    /// <summary>
    /// Builds the text from the shared Driver_Issue_WithCode format, filled with a key-specific
    /// text and the exit code. For example, exit code 11 selects Driver_Issue_DeviceStillConnected
    /// and formats it together with 11, while an unlisted code such as 5 falls to
    /// Driver_Issue_Generic. A null result returns the incomplete-installation description with no
    /// code.
    /// </summary>
    public static string Resolve(TlSetupFxInstallResult result, Obvoto.BaseClasses.WinUI.Localization.ILocalizationManager localization)
    {
        if (result is null)
            return localization.Get("Driver_Description_IncompleteInstallation");

        var key = result.ExitCode switch
        {
            1 or 2 => "Driver_Issue_RestartRequired",          // LoadDriverFailed / LoadDriverNotRunning
            8 => "Driver_Issue_AdminRightsRequired",           // RemoteSession
            9 => "Driver_Issue_SetupInProgress",               // MutexExists
            10 => "Driver_Issue_DeviceNotConnected",           // DeviceNotConnected
            11 => "Driver_Issue_DeviceStillConnected",         // DeviceStillConnected
            12 => "Driver_Issue_FileInstallFailed",            // InstallFilesCopyError
            13 => "Driver_Issue_DriverInstallDeclined",        // InstallDriverFailed
            18 => "Driver_Issue_SignatureNotAccepted",         // TlInstallCertificateRefused
            19 or 20 or 21 => "Driver_Issue_TargetFolderProblem", // CanNotMakeUserDirectory / WriteUserDirectoryError
            _ => "Driver_Issue_Generic",
        };

        return localization.GetFormatted("Driver_Issue_WithCode", localization.Get(key), result.ExitCode);
    }
}
