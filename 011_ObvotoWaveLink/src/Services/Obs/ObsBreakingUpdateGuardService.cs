using System;
using System.ComponentModel;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.Messaging;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.Core.Update;
using Obvoto.BaseClasses.WinUI;
using Obvoto.BaseClasses.WinUI.Ui;
using Obvoto.BaseClasses.WinUI.Update;
using Obvoto.WaveLink.Configuration;
using Obvoto.WaveLink.DataTypes;
using Obvoto.WaveLink.Views.Notifications;
using Microsoft.Extensions.Logging;

namespace Obvoto.WaveLink.Services.Obs;

// Holds a breaking update until OBS control settings are backed up. When install
// time arrives and OBS is connected, writes a backup silently and lets the install
// proceed. When OBS is not connected, blocks install and shows a dialog guiding
// the user to connect and back up manually. Also tracks a pending update the user
// deferred so it can be installed later.
internal sealed class ObsBreakingUpdateGuardService : IObsPendingUpdateInstall, IObsRestoreDecision, IDisposable
{
    private readonly UpdateViewModel _updateViewModel;
    private readonly IObsWebSocketService _obsService;
    private readonly IObsDetectionService _detectionService;
    private readonly ObsAutoBackupService _autoBackupService;
    private readonly ObsBackupListService _backupListService;
    private readonly ISettingsService _settings;
    private readonly IDialogService _dialogService;
    private readonly IWindowNavigationService _navigationService;
    private readonly ILogger<ObsBreakingUpdateGuardService> _log;

    private bool _lastKnownAutomaticallyInstallUpdates;
    private bool _didRunPreInstallCheck;
    private bool _hasCheckedOrphanedRestorePrompt;
    private bool _isShowingRestorePrompt;
    private bool _isAwaitingRestoreOnObsPage;

    public ObsBreakingUpdateGuardService(
        UpdateViewModel updateViewModel,
        IObsWebSocketService obsService,
        IObsDetectionService detectionService,
        ObsAutoBackupService autoBackupService,
        ObsBackupListService backupListService,
        ISettingsService settings,
        IDialogService dialogService,
        IWindowNavigationService navigationService,
        ILogger<ObsBreakingUpdateGuardService> log)
    {
        _updateViewModel = updateViewModel;
        _obsService = obsService;
        _detectionService = detectionService;
        _autoBackupService = autoBackupService;
        _backupListService = backupListService;
        _settings = settings;
        _dialogService = dialogService;
        _navigationService = navigationService;
        _log = log;

        // Captured at startup so the first AutomaticallyInstallUpdates change can be compared
        // against its earlier value.
        _lastKnownAutomaticallyInstallUpdates = _updateViewModel.AutomaticallyInstallUpdates;
        _updateViewModel.PropertyChanged += OnUpdateViewModelPropertyChanged;
        _updateViewModel.PreInstallCheckAsync = PreInstallCheckAsync;
        _updateViewModel.ReleaseNotesAcknowledged += OnReleaseNotesAcknowledged;
        _navigationService.DesiredStateChanged += OnDesiredStateChangedForOrphanedRestoreCheck;
    }

    private bool IsFlagSet => (_updateViewModel.CurrentUpdateTraits & AvailableUpdateTraits.BreakingObsUpdate) != 0;

    private bool IsOptedOut => _settings.Get<bool>(WaveLinkSettings.ObsBreakingUpdateOptOut);

    private bool IsObsInstalled => _detectionService.Detect().Installation.IsInstalled;

    // The pending version is only consumed by InstallPendingUpdateAsync below.
    public Version? PendingVersion { get; private set; }

    public event EventHandler? PendingVersionChanged;

    private void SetPendingVersion(Version? version)
    {
        if (PendingVersion == version)
        {
            return;
        }
        PendingVersion = version;
        PendingVersionChanged?.Invoke(this, EventArgs.Empty);
    }

    public async Task InstallPendingUpdateAsync()
    {
        if (PendingVersion == null)
        {
            return;
        }

        try
        {
            // Reset before installing so the check below can tell whether this install path
            // actually called PreInstallCheckAsync.
            _didRunPreInstallCheck = false;
            await _updateViewModel.InstallUpdateAsync();
            // When the install path did not consult the pre-install check, run an
            // update check so the guard still gets a chance to act.
            if (!_didRunPreInstallCheck)
            {
                // The check result is not read here. The update check only gives the guard another
                // chance to act.
                await _updateViewModel.CheckForUpdateAsync(UpdateCheckType.UserHasSeen);
            }
        }
        catch (Exception ex)
        {
            _log.LogWarning(ex, "Installing the pending breaking update threw unexpectedly");
        }
    }

    public void CancelPendingUpdate() => SetPendingVersion(null);

    private void DropPendingUpdateIfNoLongerOffered()
    {
        if (ShouldDropPendingUpdate(PendingVersion, _updateViewModel.NewVersion, _updateViewModel.CurrentUpdateTraits))
        {
            SetPendingVersion(null);
        }
    }

    // Drop the pending-update bridge once its version is no longer the offered
    // breaking update, so a stale pending version does not linger.
    internal static bool ShouldDropPendingUpdate(
        Version? pendingVersion,
        Version? newVersion,
        AvailableUpdateTraits traits)
    {
        // Example: pending 2.1.0 while 2.2.0 is now offered drops the pending version. Pending
        // 2.1.0 with 2.1.0 still offered and flagged breaking keeps it. A null pending version
        // never drops anything.
        return pendingVersion != null
            && (pendingVersion != newVersion
                || (traits & AvailableUpdateTraits.BreakingObsUpdate) == 0
                || (traits & AvailableUpdateTraits.NoUpdate) != 0);
    }

    internal static bool ShouldResetOptOut(bool previousAutoInstall, bool currentAutoInstall)
    {
        return previousAutoInstall == false && currentAutoInstall == true;
    }

    internal static bool ShouldProceedWithoutObsGuard(bool flagSet, bool obsInstalled, bool optedOut)
    {
        return flagSet == false || obsInstalled == false || optedOut == true;
    }

    internal static bool IsAppFullyLoaded(AppNavigationState state)
    {
        return state.IsAppFullyLoaded();
    }

    private void OnUpdateViewModelPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        switch (e.PropertyName)
        {
            case nameof(UpdateViewModel.CurrentUpdateTraits):
                if (IsFlagSet && !IsOptedOut)
                {
                    // Fire-and-forget on purpose: the handler is synchronous, and
                    // TryEagerBackupAsync catches its own exceptions so nothing escapes
                    // unobserved.
                    TryEagerBackupAsync();
                }
                DropPendingUpdateIfNoLongerOffered();
                break;
            case nameof(UpdateViewModel.NewVersion):
                DropPendingUpdateIfNoLongerOffered();
                break;
            case nameof(UpdateViewModel.AutomaticallyInstallUpdates):
                var current = _updateViewModel.AutomaticallyInstallUpdates;
                // The opt-out is reset only when automatic installs go from off to on. Turning
                // them off, or setting the same value again, keeps the opt-out.
                if (ShouldResetOptOut(_lastKnownAutomaticallyInstallUpdates, current))
                {
                    _settings.Set(WaveLinkSettings.ObsBreakingUpdateOptOut, false);
                }
                // Always stored, so the next change is compared against the newest value.
                _lastKnownAutomaticallyInstallUpdates = current;
                break;
        }
    }

    private async Task TryEagerBackupAsync()
    {
        try
        {
            if (!IsObsInstalled || !_obsService.IsConnected)
            {
                return;
            }

            // Skip if a post-update restore prompt is still pending for this state,
            // so the backup from before the update is not overwritten.
            var pendingRaw = _settings.Get<string>(WaveLinkSettings.ObsPendingRestoreExpectedVersion);
            // Writing a backup now would replace the pre-update backup that the pending restore
            // prompt is meant to offer.
            if (ObsAutoBackupService.IsRestoreDecisionPending(pendingRaw))
            {
                _log.LogInformation("Skipping eager OBS backup: a post-update restore decision is still pending");
                return;
            }

            var success = await _autoBackupService.TryWriteNowAsync();
            _log.LogInformation("Eager OBS backup ahead of breaking update: {Result}", success ? "succeeded" : "failed");
        }
        catch (Exception ex)
        {
            _log.LogWarning(ex, "Eager OBS backup ahead of breaking update threw unexpectedly");
        }
    }

    private async Task<bool> PreInstallCheckAsync()
    {
        // Set before any early return so InstallPendingUpdateAsync sees that the guard ran, even
        // on paths that skip the OBS checks.
        _didRunPreInstallCheck = true;
        // Clear any deferred update first. A new install attempt either proceeds or, through the
        // dialog, sets the pending version again.
        SetPendingVersion(null);

        // Don't gate normal updates or users who already know about the constraint.
        if (ShouldProceedWithoutObsGuard(IsFlagSet, IsObsInstalled, IsOptedOut))
        {
            return true;
        }

        if (_obsService.IsConnected)
        {
            // A failed write falls through to the block dialog, so the install never proceeds
            // silently without a backup.
            var written = await _autoBackupService.TryWriteNowAsync();
            if (written)
            {
                // The restore stamp is written only after a backup succeeds or the user chooses to
                // skip it. It is not written when the install is blocked.
                MarkPendingRestorePrompt();
                return true;
            }
        }

        return await ShowBlockDialogAsync();
    }

    private async Task<bool> ShowBlockDialogAsync()
    {
        var window = ApplicationBase.Current.MainWindow;
        if (window == null)
        {
            // With no window the dialog cannot be shown, so the install is blocked rather than
            // allowed without a backup.
            return false;
        }

        ObsBreakingUpdateDialog? dialog = null;
        var result = await _dialogService.ShowDialogAsync<ObsBreakingUpdateDialog>(
            window,
            d => dialog = d,
            DialogBehaviors.Default);

        // dialog is assigned through the callback passed to ShowDialogAsync, so it stays null if
        // that callback never runs.
        if (dialog?.DontUseObsChecked == true)
        {
            _settings.Set(WaveLinkSettings.ObsBreakingUpdateOptOut, true);
        }

        if (result == Microsoft.UI.Xaml.Controls.ContentDialogResult.Secondary)
        {
            // User opted to update without backing up. Mark the pending-restore
            // marker so their post-update OBS state still shows up as a restore
            // candidate (no backup was written before this install).
            MarkPendingRestorePrompt();
            return true;
        }

        if (result == Microsoft.UI.Xaml.Controls.ContentDialogResult.Primary)
        {
            // Only arm the pending bridge when the opt-out is off.
            if (!IsOptedOut)
            {
                // Read IsOptedOut after the checkbox may have set it above, so ticking it in this
                // same dialog also stops the pending update from being armed.
                SetPendingVersion(_updateViewModel.NewVersion);
            }
            WeakReferenceMessenger.Default.Send(new EventMessage<StaticPages>(this, StaticPages.ObsSettings));
        }

        // Primary and any other result, such as the dialog being dismissed, all block the install.
        return false;
    }

    private void MarkPendingRestorePrompt()
    {
        var newVersion = _updateViewModel.NewVersion;
        if (newVersion is null)
        {
            _log.LogWarning("Skipping restore-prompt stamp: no NewVersion available at pre-install time");
            // Still clear any prior marker so we don't show a stale prompt.
            _settings.Set(WaveLinkSettings.ObsPendingRestoreExpectedVersion, string.Empty);
            return;
        }
        _settings.Set(WaveLinkSettings.ObsPendingRestoreExpectedVersion, newVersion.ToString());
    }

    internal static bool VersionsMatch(Version expected, Version current)
    {
        // Major.Minor must match exactly. Revision is ignored. Build is tolerant of one
        // side reporting Build = -1 (no build component) and the other Build = 0 for the
        // same version: both normalise to 0 here. Genuine build mismatches still fail.
        return expected.Major == current.Major
            && expected.Minor == current.Minor
            && Math.Max(expected.Build, 0) == Math.Max(current.Build, 0);
    }

    private void OnReleaseNotesAcknowledged(object? sender, EventArgs e)
    {
        if (IsAppFullyLoaded(_navigationService.DesiredState))
        {
            ShowRestorePromptIfRelevantAsync();
            return;
        }
        _log.LogInformation("Deferring post-update OBS restore prompt until the app finishes loading");
        // This handler unsubscribes itself once the app has loaded, so the prompt is attempted at
        // most once per acknowledgement.
        _navigationService.DesiredStateChanged += OnWaitingForAppLoadStateChanged;
    }

    private void OnWaitingForAppLoadStateChanged(object? sender, EventArgs e)
    {
        if (!IsAppFullyLoaded(_navigationService.DesiredState))
        {
            return;
        }
        _navigationService.DesiredStateChanged -= OnWaitingForAppLoadStateChanged;
        ShowRestorePromptIfRelevantAsync();
    }

    // Once the app finishes loading, if the user is not going to see another
    // release-notes acknowledgement this session, treat that as the only
    // post-update opportunity and try the restore prompt. Stops watching after
    // the first attempt so we don't re-evaluate on every subsequent navigation.
    private void OnDesiredStateChangedForOrphanedRestoreCheck(object? sender, EventArgs e)
    {
        if (_hasCheckedOrphanedRestorePrompt)
        {
            return;
        }
        if (!IsAppFullyLoaded(_navigationService.DesiredState))
        {
            return;
        }
        // If release notes may still appear this session, OnReleaseNotesAcknowledged will handle
        // the prompt, so this handler keeps listening.
        if (CanReleaseNotesStillFireThisSession())
        {
            return;
        }
        // Set before showing the prompt so later navigation events do nothing even before the
        // unsubscribe takes effect.
        _hasCheckedOrphanedRestorePrompt = true;
        _navigationService.DesiredStateChanged -= OnDesiredStateChangedForOrphanedRestoreCheck;
        ShowRestorePromptIfRelevantAsync();
    }

    // True if automatic installs are on and the release notes for the current
    // version have not been acknowledged yet.
    private bool CanReleaseNotesStillFireThisSession()
    {
        return CanReleaseNotesStillFire(
            _settings.Get<Version?>(CommonSettings.LastUpdateVersion),
            _updateViewModel.CurrentVersion,
            _updateViewModel.AutomaticallyInstallUpdates);
    }

    internal static bool CanReleaseNotesStillFire(
        Version? lastAcknowledgedVersion,
        Version currentVersion,
        bool automaticallyInstallUpdates)
    {
        return automaticallyInstallUpdates && !AreReleaseNotesAcknowledged(lastAcknowledgedVersion, currentVersion);
    }

    internal static bool AreReleaseNotesAcknowledged(Version? lastAcknowledgedVersion, Version currentVersion)
    {
        // A null value means nothing has been acknowledged yet. An equal or newer acknowledged
        // version counts as acknowledged.
        return lastAcknowledgedVersion != null && lastAcknowledgedVersion >= currentVersion;
    }

    private async Task ShowRestorePromptIfRelevantAsync()
    {
        // Guards against the two entry points, acknowledgement and orphan check, showing the
        // prompt twice or while a restore is queued.
        if (_isShowingRestorePrompt || _isAwaitingRestoreOnObsPage)
        {
            return;
        }

        var stampedValue = _settings.Get<string>(WaveLinkSettings.ObsPendingRestoreExpectedVersion);
        if (string.IsNullOrEmpty(stampedValue))
        {
            return;
        }

        // Skip the prompt when the running version is not the one that was stamped
        // before the install, since the install likely didn't complete.
        if (!Version.TryParse(stampedValue, out var expectedVersion) ||
            !VersionsMatch(expectedVersion, _updateViewModel.CurrentVersion))
        {
            _log.LogInformation(
                "Skipping post-update OBS restore prompt: stamped update v{Expected} but running v{Current} (install likely didn't complete)",
                stampedValue, _updateViewModel.CurrentVersion);
            // Each early exit clears the stamp, so a prompt is tried only once for a given
            // install.
            _settings.Set(WaveLinkSettings.ObsPendingRestoreExpectedVersion, string.Empty);
            return;
        }

        // Nothing to act on when the user opted out or OBS is no longer installed.
        if (IsOptedOut || !IsObsInstalled)
        {
            _settings.Set(WaveLinkSettings.ObsPendingRestoreExpectedVersion, string.Empty);
            return;
        }

        // Nothing to restore from when no backups exist.
        if (_backupListService.GetBackupEntries().Count == 0)
        {
            _settings.Set(WaveLinkSettings.ObsPendingRestoreExpectedVersion, string.Empty);
            return;
        }

        // Reset in finally so a failed or dismissed dialog does not block later prompts.
        _isShowingRestorePrompt = true;
        try
        {
            await ShowRestorePromptAsync();
        }
        finally
        {
            _isShowingRestorePrompt = false;
            // Keep the stamp while a restore is queued on the OBS settings page;
            // EndRestoreDecision clears it.
            if (!_isAwaitingRestoreOnObsPage)
            {
                _settings.Set(WaveLinkSettings.ObsPendingRestoreExpectedVersion, string.Empty);
            }
        }
    }

    public void EndRestoreDecision()
    {
        if (!_isAwaitingRestoreOnObsPage)
        {
            return;
        }
        // Calls made when no restore is queued are ignored, so a stamp written by a later install
        // is not cleared.
        _isAwaitingRestoreOnObsPage = false;
        _settings.Set(WaveLinkSettings.ObsPendingRestoreExpectedVersion, string.Empty);
    }

    private async Task ShowRestorePromptAsync()
    {
        try
        {
            var window = ApplicationBase.Current.MainWindow;
            if (window == null)
            {
                return;
            }

            var result = await _dialogService.ShowDialogAsync<ObsRestorePromptDialog>(window,
                null,
                DialogBehaviors.Default);

            if (result == Microsoft.UI.Xaml.Controls.ContentDialogResult.Primary)
            {
                // Set before navigating so the finally block in ShowRestorePromptIfRelevantAsync
                // keeps the stamp for the OBS settings page.
                _isAwaitingRestoreOnObsPage = true;
                WeakReferenceMessenger.Default.Send(new EventMessage<StaticPages>(this, StaticPages.ObsSettings));
            }
        }
        catch (Exception ex)
        {
            _log.LogWarning(ex, "Post-update OBS restore prompt threw unexpectedly");
        }
    }

    public void Dispose()
    {
        _updateViewModel.PropertyChanged -= OnUpdateViewModelPropertyChanged;
        _updateViewModel.ReleaseNotesAcknowledged -= OnReleaseNotesAcknowledged;
        _navigationService.DesiredStateChanged -= OnWaitingForAppLoadStateChanged;
        _navigationService.DesiredStateChanged -= OnDesiredStateChangedForOrphanedRestoreCheck;
        // Compares delegates by target and method, so the hook is cleared only while it still
        // points at this instance's check. A check installed later by another owner is left in
        // place.
        if (_updateViewModel.PreInstallCheckAsync == new Func<Task<bool>>(PreInstallCheckAsync))
        {
            _updateViewModel.PreInstallCheckAsync = null;
        }
    }
}
