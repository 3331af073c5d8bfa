/*
 * Drives a firmware update through the device support service in three polled phases. PrepareAsync
 * marks the device as updating, resets the update state, starts the update call on a background
 * task and polls until the device is ready. ExecuteAsync polls and reports progress while writing.
 * FinishAsync polls until an aborted state, awaits the background task and clears the updating
 * flag. The phases share the handle captured at construction, the background task and the last
 * seen status, so they run in that order on one instance, and CleanupAsync resets that state.
 */
using Obvoto.BaseClasses.Core.FirmwareUpdate;
using Obvoto.BaseClasses.Core.Logger;
using Obvoto.BaseClasses.Core.Wrapper;
using Obvoto.EGAVDeviceSupport;
using Obvoto.Studio.Common.Services;
using Microsoft.Extensions.Logging;

namespace Obvoto.Studio.Models.VideoDevice.FirmwareUpdate;

internal sealed class VideoDeviceFirmwareUpdateDefinition : IFirmwareUpdateDefinition
{
    /// <summary>
    /// Each GetStateAsync call waits this long before reading the state, so status is polled at
    /// most twice a second.
    /// </summary>
    private static readonly TimeSpan _pollInterval = TimeSpan.FromMilliseconds(500);

    private readonly ILogger<VideoDeviceFirmwareUpdateDefinition> _log =
        Log.LoggerFactory.CreateLogger<VideoDeviceFirmwareUpdateDefinition>();

    private readonly IDeviceSupportService _deviceSupport;
    private readonly ITaskWrapper _task;
    private readonly VideoDeviceModel _videoDevice;
    private Task<EGAVDSResult>? _updateTask;
    private FWUpdateStatus _lastUpdateStatus;
    private FIRMWARE_UPDATE_HANDLE? _firmwareHandle;

    public FirmwareUpdateInfo Info { get; }
    public bool CanCancelExecute => false;
    public TimeSpan PrepareTimeout { get; }
    public TimeSpan ExecuteTimeout { get; }
    public TimeSpan FinishTimeout { get; }

    public VideoDeviceFirmwareUpdateDefinition(
        IDeviceSupportService deviceSupport,
        ITaskWrapper task,
        VideoDeviceModel videoDevice,
        FirmwareUpdateInfo firmwareUpdateInfo,
        (TimeSpan Prepare, TimeSpan Execute, TimeSpan Finish) timeouts
    )
    {
        _deviceSupport = deviceSupport;
        _task = task;
        _videoDevice = videoDevice;
        // Captured once here. PrepareAsync throws if the device had no handle at construction, and
        // after CleanupAsync clears it, this instance cannot be prepared again.
        _firmwareHandle = _videoDevice.FirmwareUpdateHandle;

        Info = firmwareUpdateInfo;
        (PrepareTimeout, ExecuteTimeout, FinishTimeout) = timeouts;
    }

    public async Task PrepareAsync(string firmwareFilePath, CancellationToken cancellationToken)
    {
        await _videoDevice.UpdateFirmwareUpdateStatusAsync(true, cancellationToken);

        if (_firmwareHandle == null)
        {
            throw new FirmwareUpdateException(FWUpdateStatus.Initializing, "Firmware handle not available");
        }

        _log.LogInformation("Resetting firmware update state");
        _deviceSupport.ResetFirmwareUpdateState(_firmwareHandle);
        // A fixed 2-second pause after the reset, which cancellation can cut short.
        await _task.Delay(TimeSpan.FromSeconds(2), cancellationToken);

        _log.LogInformation("Starting device support firmware update");
        // Not awaited here, so the update runs while the phases poll its state. FinishAsync awaits
        // it, so any exception it threw surfaces there.
        _updateTask = _task.Run(
            () => _deviceSupport.ExecuteFirmwareUpdate(_firmwareHandle, Info.Type, firmwareFilePath),
            cancellationToken
        );

        var shouldPollForUpdateProgress = true;
        while (shouldPollForUpdateProgress)
        {
            // The state is disposed at the end of each loop iteration, so it is not kept past the
            // switch.
            using var state = await GetStateAsync(cancellationToken);
            switch (state.Status)
            {
                case FWUpdateStatus.Initializing:
                    shouldPollForUpdateProgress = true;
                    break;
                // Relies on the numeric order of FWUpdateStatus: any value below ReadyForUpdate
                // other than Initializing throws.
                case >= FWUpdateStatus.ReadyForUpdate:
                    shouldPollForUpdateProgress = false;
                    break;
                default:
                    {
                        throw new FirmwareUpdateException(state.Status);
                    }
            }
        }
    }

    public async Task ExecuteAsync(IProgress<FirmwareUpdateProgress> progressHandler, CancellationToken cancellationToken)
    {
        var shouldPollForUpdateProgress = true;
        while (shouldPollForUpdateProgress)
        {
            using var state = await GetStateAsync(cancellationToken);
            switch (state.Status)
            {
                case >= FWUpdateStatus.Writing and <= FWUpdateStatus.PostWriteCheck:
                    shouldPollForUpdateProgress = true;
                    break;
                case FWUpdateStatus.CancelRequested:
                    shouldPollForUpdateProgress = true;
                    break;
                case FWUpdateStatus.CancelAccepted:
                // An accepted cancel or any status from Error upward ends this phase without
                // throwing, and FinishAsync reads the outcome.
                case >= FWUpdateStatus.Error:
                    shouldPollForUpdateProgress = false;
                    break;
                default:
                    {
                        throw new FirmwareUpdateException(state.Status);
                    }
            }
            // Reported after every poll, including the one that ends the loop.
            progressHandler.Report(new FirmwareUpdateProgress((uint)state.ProgressPercent));
        }
    }

    public async Task<UpdateFinishResult> FinishAsync(CancellationToken cancellationToken)
    {
        var shouldPollForUpdateProgress = true;
        UpdateFinishResult? finalStatus = null;
        while (shouldPollForUpdateProgress)
        {
            using var state = await GetStateAsync(cancellationToken);
            switch (state.Status)
            {
                case >= FWUpdateStatus.Writing and <= FWUpdateStatus.PostWriteCheck:
                    shouldPollForUpdateProgress = true;
                    break;
                case >= FWUpdateStatus.CancelRequested and <= FWUpdateStatus.CancelAccepted:
                    shouldPollForUpdateProgress = true;
                    break;
                // Error states keep polling here rather than throwing. Only Aborted, mapped to
                // Success, and AbortedSafe, mapped to AbortedSafe, end the loop.
                case >= FWUpdateStatus.Error and <= FWUpdateStatus.FailDataError:
                    shouldPollForUpdateProgress = true;
                    break;
                case FWUpdateStatus.Aborted:
                    shouldPollForUpdateProgress = false;
                    finalStatus = UpdateFinishResult.Success;
                    break;
                case FWUpdateStatus.AbortedSafe:
                    shouldPollForUpdateProgress = false;
                    finalStatus = UpdateFinishResult.AbortedSafe;
                    break;
                default:
                    {
                        throw new FirmwareUpdateException(state.Status);
                    }
            }
        }

        if (_updateTask != null)
        {
            await _updateTask;
        }

        await _videoDevice.UpdateFirmwareUpdateStatusAsync(false, cancellationToken);
        _log.LogInformation("Device reappeared");

        return finalStatus ?? throw new FirmwareUpdateException();
    }

    public async Task CleanupAsync()
    {
        // Passes an already-canceled token. It then clears the shared fields, so a later
        // PrepareAsync on this instance throws for the missing handle.
        await _videoDevice.UpdateFirmwareUpdateStatusAsync(false, new CancellationToken(true));
        _updateTask = null;
        _lastUpdateStatus = FWUpdateStatus.Initializing;
        _firmwareHandle = null;
    }

    /// <summary>
    /// Checks cancellation, waits one poll interval, then reads the state. A null state throws
    /// instead of being treated as a status. The status is logged only when it differs from the
    /// previous poll.
    /// </summary>
    private async Task<EGAVDSFirmwareUpdateState> GetStateAsync(CancellationToken cancellationToken)
    {
        cancellationToken.ThrowIfCancellationRequested();
        await _task.Delay(_pollInterval, cancellationToken);
        var state = _deviceSupport.GetFirmwareUpdateState(_firmwareHandle!) ??
            throw new InvalidOperationException("Firmware update state is null");

        if (state.Status != _lastUpdateStatus)
        {
            _lastUpdateStatus = state.Status;
            _log.LogDebug("Firmware update status changed: {LastFirmwareUpdateStatus}", _lastUpdateStatus);
        }

        return state;
    }
}

/// <summary>
/// Carries the FWUpdateStatus at which the update failed; the parameterless form uses Initializing.
/// </summary>
[Serializable]
internal class FirmwareUpdateException : Exception
{
    public FWUpdateStatus Result { get; private set; }

    public FirmwareUpdateException() : this(FWUpdateStatus.Initializing)
    {
    }

    public FirmwareUpdateException(FWUpdateStatus result) : base($"Firmware update failed ({result})")
    {
        Result = result;
    }

    public FirmwareUpdateException(FWUpdateStatus result, string message) : base(message)
    {
        Result = result;
    }

    public FirmwareUpdateException(FWUpdateStatus result, string message, Exception inner) : base(message, inner)
    {
        Result = result;
    }
}
