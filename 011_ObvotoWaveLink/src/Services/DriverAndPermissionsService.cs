/*
 * Builds the list of setup steps still outstanding: driver install, system-wide mic access,
 * app-specific mic access and location access. It starts from every ActionItems value, removes
 * Finished, and drops each step that is already satisfied. App-specific mic state is read
 * asynchronously into two cached fields, once from the constructor and again on each capability
 * change. Those reads then enqueue the list rebuild, the completion of Initialized and
 * ActionItemsChanged together on the dispatcher queue. Location changes and a successful driver
 * install rebuild the list on the calling thread instead. Dispose unhooks both event
 * subscriptions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Obvoto.BaseClasses.Core.DriverUpdate;
using Obvoto.BaseClasses.Core.Wrapper;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.WaveLink.AppLogic.Services.DriverUpdate;
using Obvoto.WaveLink.AppLogic.Services.Permissions.Impl;
using Obvoto.WaveLink.AppLogic.Services.WaveCast;
using Obvoto.WaveLink.ViewModels.DriverAndPermissions;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Dispatching;
using ActionItems = Obvoto.WaveLink.ViewModels.DriverAndPermissions.ActionItems;

namespace Obvoto.WaveLink.Services;

/// <summary>
/// Covers the app permissions (microphone and location) and driver install status
/// Purpose: Given the user first launches the wavelink app, it will check the permission status of WaveLink to have access to mic,
/// then check if the driver software is present. This will then determine which page to launch depending on
/// what the user has not yet granted to the app
/// </summary>
internal class DriverAndPermissionsService : IDisposable
{
    // Fields
    private readonly IDriverUpdateService _driverUpdateService;
    private readonly IAppCapabilityWrapper _appCapabilityWrapper;
    private readonly IDispatcherQueueWrapper _dispatcherQueueWrapper;
    private readonly ILogger<DriverAndPermissionsService> _logger;
    private readonly IPermissionMonitor? _permissionMonitor;
    private readonly List<ActionItems> _actionItems = [];
    /// <summary>
    /// RunContinuationsAsynchronously stops code awaiting Initialized from resuming inline inside
    /// the dispatcher callback that completes it. Once a result is set, later TrySetResult calls
    /// are ignored, so the first refresh outcome (true or false) is the one Initialized reports.
    /// </summary>
    private readonly TaskCompletionSource<bool> _initialized = new(TaskCreationOptions.RunContinuationsAsynchronously);
    private bool _isWaveLinkMicrophoneAccessEnabled;
    private bool _canShowDialogForRequestWaveLinkMicAccess;




    // Events
    public event EventHandler? ActionItemsChanged;




    // Properties
    public IList<ActionItems> ActionItems => _actionItems.AsReadOnly();
    public Task<bool> Initialized => _initialized.Task;
    public bool HasActionItems => _actionItems.Any();
    /// <summary>
    /// True while either mic-related step is still in the list, checked with a linear Contains over
    /// the current items.
    /// </summary>
    public bool HasMicAccessActionItems => new[]
    {
        ViewModels.DriverAndPermissions.ActionItems.RequestGlobalMicAccess,
        ViewModels.DriverAndPermissions.ActionItems.RequestWaveLinkMicAccess
    }.Any(_actionItems.Contains);
    public bool IsDriverInstalled => _driverUpdateService.IsDriverInstalled;
    public bool IsGlobalMicrophoneAccessEnabled => _appCapabilityWrapper.SystemWidePermissionGranted;
    public bool IsWaveLinkMicrophoneAccessEnabled => _isWaveLinkMicrophoneAccessEnabled;
    public bool CanShowDialogForRequestWaveLinkMicAccess => _canShowDialogForRequestWaveLinkMicAccess;
    /// <summary>
    /// Without a permission monitor, location can't be prompted and this reports false.
    /// </summary>
    public bool CanPromptForLocationAccess => _permissionMonitor?.Snapshot.CanPromptForWifi ?? false;




    // Construction
    public DriverAndPermissionsService(IDriverUpdateService driverUpdateService,
                                       IAppCapabilityWrapperFactory appCapabilityWrapperFactory,
                                       IDispatcherQueueWrapper dispatcherQueueWrapper,
                                       ILogger<DriverAndPermissionsService> logger,
                                       IPermissionMonitor? permissionMonitor = null)
    {
        this._driverUpdateService = driverUpdateService;
        // The wrapper is created for the "Microphone" capability; its system-wide and app-specific
        // states back two of the action items.
        this._appCapabilityWrapper = appCapabilityWrapperFactory.Create("Microphone");
        this._dispatcherQueueWrapper = dispatcherQueueWrapper;
        this._logger = logger;

        this._appCapabilityWrapper.PermissionStatusChanged += this.OnPermissionStatusChanged;

        this._permissionMonitor = permissionMonitor;
        if (this._permissionMonitor is not null)
        {
            this._permissionMonitor.StatusChanged += this.OnLocationPermissionStatusChanged;
        }

        // Not awaited, so the constructor returns before the permission read finishes; callers
        // wait on Initialized. The refresh catches its own exceptions, so the dropped task does
        // not fault.
        this.RefreshPermissionCacheAndUpdateAsync();
    }




    // IDisposable
    public void Dispose()
    {
        this._appCapabilityWrapper.PermissionStatusChanged -= this.OnPermissionStatusChanged;
        if (this._permissionMonitor is not null)
        {
            this._permissionMonitor.StatusChanged -= this.OnLocationPermissionStatusChanged;
        }
    }




    // Methods
    public async Task<bool> RequestLocationAccessAsync()
    {
        if (this._permissionMonitor is null)
        {
            return false;
        }

        PermissionSnapshot snapshot = await this._permissionMonitor.RequestInitialPermissionsAsync().ConfigureAwait(true);
        return snapshot.WifiGranted;
    }

    /// <summary>
    /// The list is rebuilt from the monitor's Snapshot property through IsActionItemDone, not from
    /// the snapshot passed in.
    /// </summary>
    private void OnLocationPermissionStatusChanged(object? sender, PermissionSnapshot snapshot)
    {
        this.UpdateActionItems();
        this.ActionItemsChanged?.Invoke(this, EventArgs.Empty);
    }

    public async Task<DriverUpdateResult> InstallDriverAsync()
    {
        DriverUpdateResult result = await this._driverUpdateService.InstallDriverSilentlyAsync().ConfigureAwait(true);

        // Only Success refreshes the list; any other result leaves the current action
        // items and raises no event.
        if (result == DriverUpdateResult.Success) // driver installed trigger, can try again
        {
            this.UpdateActionItems(); // update immediately so UI drives off installed: true
            this.ActionItemsChanged?.Invoke(this, EventArgs.Empty);
        }

        return result;
    }

    public bool IsActionItemDone(ActionItems actionItem)
    {
        // Finished maps to false so it never counts as done; UpdateActionItems strips it
        // separately. An enum value without a case here throws, and that exception escapes
        // UpdateActionItems.
        return actionItem switch
        {
            ViewModels.DriverAndPermissions.ActionItems.InstallDriver => this.IsDriverInstalled,
            ViewModels.DriverAndPermissions.ActionItems.RequestGlobalMicAccess => this.IsGlobalMicrophoneAccessEnabled,
            ViewModels.DriverAndPermissions.ActionItems.RequestWaveLinkMicAccess => this.IsWaveLinkMicrophoneAccessEnabled,
            ViewModels.DriverAndPermissions.ActionItems.RequestLocationAccess => this._permissionMonitor?.Snapshot.WifiGranted ?? false,
            ViewModels.DriverAndPermissions.ActionItems.Finished => false,
            _ => throw new NotImplementedException($"Unknown config action {actionItem}"),
        };
    }

    private void UpdateActionItems()
    {
        this._actionItems.Clear();
        // Example: driver installed and both mic accesses granted but Wi-Fi not granted gives
        // [RequestLocationAccess]. Order follows the enum's declaration order.
        this._actionItems.AddRange(Enum.GetValues<ActionItems>());
        this._actionItems.Remove(ViewModels.DriverAndPermissions.ActionItems.Finished);
        this._actionItems.RemoveAll(actionItem => this.IsActionItemDone(actionItem));
    }

    private async Task RefreshPermissionCacheAndUpdateAsync()
    {
        try
        {
            // Both values are read before anything is enqueued, so the rebuild on the dispatcher
            // sees them already updated.
            this._isWaveLinkMicrophoneAccessEnabled = await this._appCapabilityWrapper.GetApplicationSpecificPermissionGrantedAsync();
            this._canShowDialogForRequestWaveLinkMicAccess = await this._appCapabilityWrapper.GetApplicationSpecificPermissionSetAsync();

            if (this._dispatcherQueueWrapper.TryEnqueue(() =>
            {
                this.UpdateActionItems();
                this._initialized.TrySetResult(true);
                this.ActionItemsChanged?.Invoke(this, EventArgs.Empty);
            }))
            {
                return;
            }

            // Reaching here means the rebuild was not queued, so the list and event stay unchanged
            // and execution falls through to complete Initialized with false.
            this._logger.LogWarning("Could not enqueue the action item update.");
        }
        catch (Exception ex)
        {
            this._logger.LogError(ex, "Failed to refresh microphone permission cache.");
        }

        // Reached only on enqueue failure or an exception. It has no effect if an earlier refresh
        // already completed Initialized.
        this._initialized.TrySetResult(false);
    }

    private void OnPermissionStatusChanged(object? sender, EventArgs e)
    {
        // The task is discarded because the refresh logs its own failures; overlapping calls each
        // enqueue their own rebuild.
        _ = this.RefreshPermissionCacheAndUpdateAsync();
    }
}
