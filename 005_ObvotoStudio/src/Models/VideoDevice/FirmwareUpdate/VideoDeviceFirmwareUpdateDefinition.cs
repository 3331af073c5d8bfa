using Obvoto.BaseClasses.Core.FirmwareUpdate;
using Obvoto.BaseClasses.Core.Logger;
using Obvoto.BaseClasses.Core.Wrapper;
using Obvoto.EGAVDeviceSupport;
using Obvoto.Studio.Common.Services;
using Microsoft.Extensions.Logging;

namespace Obvoto.Studio.Models.VideoDevice.FirmwareUpdate;

/// <summary>
///     Represents the definition of a video device firmware update operation.
/// </summary>
/// <param name="deviceSupport">The device support service.</param>
/// <param name="task">The task wrapper used for asynchronous operations.</param>
/// <param name="videoDevice">The video device to update the firmware for.</param>
/// <param name="firmwareUpdateInfo">The firmware update information.</param>
/// <param name="timeouts">The timeouts for the firmware update operation.</param>
internal sealed class VideoDeviceFirmwareUpdateDefinition(
    IDeviceSupportService deviceSupport,
    ITaskWrapper task,
    VideoDeviceModel videoDevice,
    FirmwareUpdateInfo firmwareUpdateInfo,
    (TimeSpan, TimeSpan, TimeSpan) timeouts
) : IFirmwareUpdateDefinition
{
    #region Private Members

    private readonly IDeviceSupportService _deviceSupport = deviceSupport;
    private readonly ITaskWrapper _task = task;
    private readonly VideoDeviceModel _videoDevice = videoDevice;
    /// <summary>
    /// Every status read waits this long first, so each polling loop queries the device at most
    /// twice per second.
    /// </summary>
    private static readonly TimeSpan _pollInterval = TimeSpan.FromMilliseconds(500);

    private Task<EGAVDSResult>? _updateTask;
    private FWUpdateStatus _lastUpdateStatus;
    /// <summary>
    /// Captured at construction. CleanupAsync clears it, after which PrepareAsync on this instance
    /// always throws.
    /// </summary>
    private FIRMWARE_UPDATE_HANDLE? _firmwareHandle = videoDevice.FirmwareUpdateHandle;
    private NativeFirmwareVersion? _preFlashBaseVersion;

    #endregion Private Members

    #region Public Properties

    /// <inheritdoc />
    public FirmwareUpdateInfo Info { get; } = firmwareUpdateInfo;

    /// <inheritdoc />
    public bool CanCancelExecute => false;

    /// <inheritdoc />
    public TimeSpan PrepareTimeout { get; } = timeouts.Item1;

    /// <inheritdoc />
    public TimeSpan ExecuteTimeout { get; } = timeouts.Item2;

    /// <inheritdoc />
    public TimeSpan FinishTimeout { get; } = timeouts.Item3;

    #endregion Public Properties

    private readonly ILogger<VideoDeviceFirmwareUpdateDefinition> _log = Log.LoggerFactory.CreateLogger<VideoDeviceFirmwareUpdateDefinition>();

    #region Public Methods

    /// <inheritdoc />
    public async Task PrepareAsync(string firmwareFilePath, CancellationToken cancellationToken)
    {
        // Locks the device for the update. FinishAsync and CleanupAsync release it by passing
        // false.
        await _videoDevice.UpdateFirmwareUpdateStatusAsync(true, cancellationToken);

        if (this._firmwareHandle is null)
        {
            throw new FirmwareUpdateException(FWUpdateStatus.Invalid, "Firmware handle not available");
        }

        // Captured before flashing; FinishAsync passes it with the new version to
        // SetColdBootPendingAsync.
        _preFlashBaseVersion = _videoDevice.ReportedBaseVersion;

        this._log.LogInformation("Resetting firmware update state");
        // Must precede the flash, or a status left from an earlier update could reach Downloading
        // in the loop below and end preparation early.
        _deviceSupport.ResetFirmwareUpdateState(this._firmwareHandle);

        // The native subsystem resets the firmware update status async, so wait for it to complete
        await _task.Delay(TimeSpan.FromSeconds(2), cancellationToken);

        this._log.LogInformation("Starting device support firmware update");
        // The native call runs on a worker; progress is seen only through polling. The token only
        // prevents the call from starting.
        _updateTask = _task.Run(() => _deviceSupport.ExecuteFirmwareUpdate(this._firmwareHandle, (EGAVDSFirmwareType)Info.Type, firmwareFilePath), cancellationToken);

        // Poll state until device support actually signals the start of the update.
        bool waiting = true;
        while (waiting)
        {
            using EGAVDSFirmwareUpdateState state = await GetStateAsync(cancellationToken);

            // The native side has not picked up the update yet. This loop has no limit of its own
            // and ends only on a status change or the token.
            if (state.Status == FWUpdateStatus.Invalid)
            {
                waiting = true;
                continue;
            }

            // Relies on enum order: any status from Downloading upward, including later stages,
            // counts as started. Anything else but Unknown aborts.
            if (state.Status >= FWUpdateStatus.Preparing)
            {
                // Update has started, preparing is done
                waiting = false;
                continue;
            }

            throw new FirmwareUpdateException(state.Status);
        }
    }

    /// <inheritdoc />
    public async Task ExecuteAsync(IProgress<FirmwareUpdateProgress> progressHandler, CancellationToken cancellationToken)
    {
        bool polling = true;
        // Ends on Flashed or any status from Restarting upward; download and flash states keep
        // polling, everything else throws.
        while (polling)
        {
            using EGAVDSFirmwareUpdateState state = await GetStateAsync(cancellationToken);

            // Check for completion
            if (state.Status >= FWUpdateStatus.Preparing && state.Status <= FWUpdateStatus.PreparingDoneWithSuccess)
            {
                polling = true; // Still downloading, continue polling
            }
            else if (state.Status == FWUpdateStatus.Updating)
            {
                polling = true; // Still flashing, continue polling
            }
            else if (state.Status == FWUpdateStatus.UpdatingSucceeded || state.Status >= FWUpdateStatus.ReconnectingUSB)
            {
                polling = false; // Flashing finished, exit loop. Final result is resolved in `FinishAsync`
            }
            else
            {
                // Unknown status, should not happen
                throw new FirmwareUpdateException(state.Status);
            }

            // Reported on every poll, including the last one, so the final progress matches the
            // state that ended the loop.
            progressHandler.Report(new FirmwareUpdateProgress((uint)state.ProgressPercent));
        }
    }

    /// <inheritdoc />
    public async Task<UpdateFinishResult> FinishAsync(CancellationToken cancellationToken)
    {
        // Poll state until device support reports a final status.
        bool polling = true;
        UpdateFinishResult? finalStatus = null;
        // Only Completed or PendingRestart end the loop; download, flash and restart states keep
        // polling, any other status throws.
        while (polling)
        {
            using EGAVDSFirmwareUpdateState state = await GetStateAsync(cancellationToken);

            if (state.Status is >= FWUpdateStatus.Preparing and <= FWUpdateStatus.PreparingDoneWithSuccess)
            {
                polling = true;
                continue;
            }

            if (state.Status is >= FWUpdateStatus.Updating and <= FWUpdateStatus.UpdatingSucceeded)
            {
                // Still in progress, keep polling
                polling = true;
                continue;
            }

            if (state.Status is >= FWUpdateStatus.ReconnectingUSB and <= FWUpdateStatus.ReconnectingUSBSucceeded)
            {
                polling = true;
                continue;
            }

            if (state.Status == FWUpdateStatus.Success)
            {
                polling = false;
                // Device will revert to selftest mode after fw update
                finalStatus = ResolveFinishResult(UpdateFinishResult.NoRestart);
                continue;
            }

            if (state.Status == FWUpdateStatus.SuccessNeedsUSBReconnect)
            {
                polling = false;
                // Required for codepath that resolve to `Restart` or `ColdBoot` status
                finalStatus = ResolveFinishResult(UpdateFinishResult.RestartHost);
                continue;
            }

            throw new FirmwareUpdateException(state.Status);
        }

        // Trigger cold boot notification AFTER update completes because the finish result is `UpdateFinishResult.ColdBoot`
        if (finalStatus is UpdateFinishResult.ColdBoot)
        {
            // Runs only after a final result exists and before the device is unlocked.
            await _videoDevice.SetColdBootPendingAsync(Info.Version, _preFlashBaseVersion);
        }

        // Ensure the background task fully completes before returning
        if (this._updateTask != null)
        {
            // Awaiting rethrows anything the native call threw; the unlock below is then skipped
            // and left to CleanupAsync.
            await this._updateTask;
        }

        // Update is done, unlock the device,
        await _videoDevice.UpdateFirmwareUpdateStatusAsync(false, cancellationToken);

        this._log.LogInformation("Device reappeared");
        return finalStatus ?? throw new FirmwareUpdateException();
    }

    /// <summary>
    /// Treats UpdateFinishResult order as severity. E.g. native Completed with PostAction
    /// UnplugRequired compares NoRestart with Unplug and returns the larger.
    /// </summary>
    private UpdateFinishResult ResolveFinishResult(UpdateFinishResult nativeStatus)
    {
        UpdateFinishResult postUpdateStatus = Info.PostAction switch
        {
            FirmwareUpdatePostAction.RestartHost => UpdateFinishResult.RestartHost,
            FirmwareUpdatePostAction.ShutdownDevice => UpdateFinishResult.ShutdownDevice,
            FirmwareUpdatePostAction.UnplugRequired => UpdateFinishResult.Unplug,
            FirmwareUpdatePostAction.ColdBootRequired => UpdateFinishResult.ColdBoot,
            _ => UpdateFinishResult.NoRestart
        };

        // Native subsystem returns `NoRestart` even if host restart is necessary, always prefer the more severe result
        return postUpdateStatus > nativeStatus ? postUpdateStatus : nativeStatus;
    }

    /// <inheritdoc />
    public async Task CleanupAsync()
    {
        await _videoDevice.UpdateFirmwareUpdateStatusAsync(false, new CancellationToken(true));
        this._updateTask = null;
        this._lastUpdateStatus = FWUpdateStatus.Invalid;
        // Clearing the handle leaves this instance unusable for another PrepareAsync.
        this._firmwareHandle = null;
    }

    #endregion Public Methods

    #region Private Methods

    private async Task<EGAVDSFirmwareUpdateState> GetStateAsync(CancellationToken cancellationToken)
    {
        // Checked before the delay so an already cancelled token fails without waiting.
        cancellationToken.ThrowIfCancellationRequested();

        await this._task.Delay(_pollInterval, cancellationToken);

        // A null state throws InvalidOperationException, which carries no FWUpdateStatus.
        EGAVDSFirmwareUpdateState state = _deviceSupport.GetFirmwareUpdateState(_firmwareHandle!)
                                          ?? throw new InvalidOperationException("Firmware update state is null");

        // Logs only transitions, not every poll.
        if (state.Status != this._lastUpdateStatus)
        {
            this._lastUpdateStatus = state.Status;
            this._log.LogDebug("Firmware update status changed: {LastFirmwareUpdateStatus}", this._lastUpdateStatus);
        }

        return state;
    }

    #endregion Private Methods
}
