using System.Collections.Specialized;
using Obvoto.BaseClasses.Core.Logger;
using Obvoto.BaseClasses.WinUI.Notifications;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.AppLogic.Services.DeviceSupport;
using Obvoto.WaveLink.Notifications;
using Obvoto.WaveLink.ViewModels.Devices;
using Obvoto.WaveLink.ViewModels.ObvotoDevice;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Dispatching;

namespace Obvoto.WaveLink.Services;

/// <summary>
/// Shows an error notification when an Obvoto device's USB stack connects but the device
/// does not become recognized by Wave Link within the expected timeframe.
/// </summary>
internal sealed class ObvotoDeviceConnectionErrorService : IDisposable
{
    private readonly ILogger<ObvotoDeviceConnectionErrorService> _logger = Log.LoggerFactory.CreateLogger<ObvotoDeviceConnectionErrorService>();

    private readonly IAudioDeviceManager _audioDeviceManager;
    private readonly DeviceListViewModel _deviceList;
    private readonly NotificationCenterViewModel _notificationCenterViewModel;
    private readonly IDispatcherQueueWrapper _dispatcher;
    /// <summary>
    /// Keyed by USB device path, case-insensitive; at most one timer per path while it waits for
    /// recognition.
    /// </summary>
    private readonly Dictionary<string, Timer> _pendingDevices = new(StringComparer.OrdinalIgnoreCase);
    /// <summary>
    /// Arrival order of paths, used when an added device has no serial match; it may keep paths
    /// already removed from _pendingDevices, which CancelOldestPendingTimer skips.
    /// </summary>
    private readonly Queue<string> _pendingDeviceOrder = new();
    /// <summary>
    /// Paths whose timer fired and whose notification is queued on the dispatcher but not yet
    /// shown; recognition can still cancel them.
    /// </summary>
    private readonly HashSet<string> _awaitingNotification = new(StringComparer.OrdinalIgnoreCase);
    private readonly Lock _lock = new();
    /// <summary>
    /// Counter rather than a flag so nested suppression scopes stack; suppression ends only when
    /// every handle is disposed.
    /// </summary>
    private int _suppressionDepth;
    private readonly IAudioEngine _audioEngine;
    private bool _isDisposed;

    private static readonly TimeSpan RecognitionTimeout = IAudioDeviceManager.SoftwareDevicesStartupTimeout;

    public ObvotoDeviceConnectionErrorService(IAudioDeviceManager audioDeviceManager,
                                             DeviceListViewModel deviceList,
                                             NotificationCenterViewModel notificationCenterViewModel,
                                             IDispatcherQueueWrapper dispatcher,
                                             IAudioEngine audioEngine)
    {
        this._audioDeviceManager = audioDeviceManager;
        this._deviceList = deviceList;
        this._notificationCenterViewModel = notificationCenterViewModel;
        this._dispatcher = dispatcher;
        this._audioEngine = audioEngine;

        this._audioDeviceManager.ObvotoWaveDeviceUsbConnected += this.OnObvotoWaveDeviceUsbConnected;
        this._deviceList.PresentObvotoDevices.CollectionChanged += this.OnPresentObvotoDevicesChanged;
    }

    /// <summary>
    /// Suppress connection error notifications while the returned scope is held.
    /// Pending timers still run; the notification is re-checked when the timer fires.
    /// </summary>
    public IDisposable SuppressConnectionErrors()
    {
        Interlocked.Increment(ref this._suppressionDepth);
        return new SuppressionHandle(this);
    }

    private void ReleaseSuppressionHandle()
    {
        Interlocked.Decrement(ref this._suppressionDepth);
    }

    /// <summary>
    /// Read without the lock; the count is changed through Interlocked and may change right after
    /// this read.
    /// </summary>
    private bool IsSuppressed => Volatile.Read(ref this._suppressionDepth) > 0;

    private void OnObvotoWaveDeviceUsbConnected(object? sender, string devicePath)
    {
        lock (this._lock)
        {
            if (this._isDisposed)
            {
                return;
            }

            // Firmware-update / HID bootloader flows intentionally yank the device off the bus,
            // so "no new device showed up within the timeout" is expected behavior rather than
            // an error worth surfacing. Drop the connect event entirely during those windows
            // instead of arming a timer that will have to cancel itself when firmware update restarts the app.
            if (this.IsSuppressed || this._audioEngine.IsFirmwareUpdateActive || this._pendingDevices.ContainsKey(devicePath))
            {
                return;
            }

            // One-shot timer: the infinite period means it fires once after RecognitionTimeout.
            Timer timer = new(this.OnRecognitionTimeout, devicePath, RecognitionTimeout, Timeout.InfiniteTimeSpan);
            this._pendingDevices[devicePath] = timer;
            this._pendingDeviceOrder.Enqueue(devicePath);
            this._logger.LogInformation("ObvotoDeviceConnectionErrorService: USB device connected, waiting for recognition (path={DevicePath}).", devicePath);
        }
    }

    private void OnPresentObvotoDevicesChanged(object? sender, NotifyCollectionChangedEventArgs e)
    {
        if (e.Action != NotifyCollectionChangedAction.Add || e.NewItems is null)
        {
            return;
        }

        lock (this._lock)
        {
            if (this._isDisposed)
            {
                return;
            }

            // Fast exit when nothing is waiting, so ordinary device additions do no matching work.
            if (this._pendingDevices.Count == 0 && this._awaitingNotification.Count == 0)
            {
                return;
            }

            foreach (ObvotoDeviceViewModel addedDevice in e.NewItems)
            {
                if (this._pendingDevices.Count == 0 && this._awaitingNotification.Count == 0)
                {
                    break;
                }

                // Prefer cancelling by serial number match when available
                if (!string.IsNullOrEmpty(addedDevice.SerialNumber))
                {
                    bool canceledPending = this._pendingDevices.Count > 0 && this.TryCancelPendingTimerBySerialNumber(addedDevice.SerialNumber);
                    bool canceledWaiting = this._awaitingNotification.Count > 0 && this.TryCancelAwaitingNotificationBySerialNumber(addedDevice.SerialNumber);

                    if (canceledPending || canceledWaiting)
                    {
                        continue;
                    }
                }

                // Without a serial match, one added device clears the longest-waiting timer, on
                // the assumption it is that device; a queued notification is not cleared this way.
                if (this._pendingDevices.Count > 0)
                {
                    this.CancelOldestPendingTimer();
                }
            }

            this._logger.LogInformation("ObvotoDeviceConnectionErrorService: Obvoto device(s) recognized, {RemainingCount} pending connection timer(s) remaining.", this._pendingDevices.Count);
        }
    }

    private void OnRecognitionTimeout(object? state)
    {
        string devicePath = (string)state!;

        lock (this._lock)
        {
            // Remove fails if recognition already cancelled this path; the callback may still run
            // after the timer was disposed.
            if (this._isDisposed || !this._pendingDevices.Remove(devicePath, out Timer? timer))
            {
                return;
            }

            timer.Dispose();

            // Firmware update may have started between the timer tick and this callback.
            // Re-check before showing the notification to avoid showing errors during updates.
            if (this.IsSuppressed || this._audioEngine.IsFirmwareUpdateActive)
            {
                this._logger.LogInformation("ObvotoDeviceConnectionErrorService: Device not recognized within timeout, notification suppressed (path={DevicePath}).", devicePath);
                return;
            }

            // Moved to the awaiting set under the lock so a device recognized before the
            // dispatcher runs can still cancel the notification.
            this._awaitingNotification.Add(devicePath);
        }

        this._logger.LogWarning("ObvotoDeviceConnectionErrorService: Device not recognized within timeout (path={DevicePath}). Showing error notification.", devicePath);

        // Trigger notification on the UI thread so follow-up dialogs (driver install uses
        // DriverUpdateViewModel.ShowMessageBox, which requires a non-AwaitingForInitialization state
        // that the viewmodel is only placed in while on MessageDialogPage)
        // can be shown immediately without getting stuck in a pending state.
        this._dispatcher.TryEnqueue(() =>
        {
            lock (this._lock)
            {
                // Remove doubles as a claim: only one path, this callback or a serial match,
                // consumes the entry.
                if (this._isDisposed || !this._awaitingNotification.Remove(devicePath))
                {
                    return; // already consumed (recognition beat the timer, an unrelated device connect cancelled it, or disposed)
                }

                // Firmware-update / HID bootloader flows intentionally yank the device off the bus,
                // so "no new device showed up within the timeout" is expected behavior rather than
                // an error worth surfacing. Suppress during those windows.
                // Check here rather than in the timer path so firmware updates that start
                // while an awaiting notification is in the queue still suppress it.
                if (this.IsSuppressed || this._audioEngine.IsFirmwareUpdateActive)
                {
                    this._logger.LogInformation("ObvotoDeviceConnectionErrorService: Notification for {DevicePath} suppressed before dispatch.", devicePath);
                    return;
                }
            }

            // Queued outside the lock so notification handlers never run while _lock is held.
            this._notificationCenterViewModel.QueueNotification(WaveLinkNotifications.DeviceConnectionFailed, new NotificationContext());
        });
    }

    /// <summary>
    /// Caller holds _lock. Substring match, case-insensitive: the first path containing the serial
    /// wins, so a short serial could match another device's path.
    /// </summary>
    private bool TryCancelPendingTimerBySerialNumber(string serialNumber)
    {
        // Find a pending timer whose device path contains the given serial number.
        string? matchedKey = null;
        foreach (string key in this._pendingDevices.Keys)
        {
            if (key.Contains(serialNumber, StringComparison.OrdinalIgnoreCase))
            {
                matchedKey = key;
                break;
            }
        }

        if (matchedKey is null)
        {
            return false; // no pending timer with this serial number
        }

        // The key was just found under the same lock, so Remove succeeds and timer is non-null.
        this._pendingDevices.Remove(matchedKey, out Timer? timer);
        timer!.Dispose();
        this._logger.LogInformation("ObvotoDeviceConnectionErrorService: Matched pending device path {DevicePath} to serial {SerialNumber}.", matchedKey, serialNumber);
        return true;
    }

    private bool TryCancelAwaitingNotificationBySerialNumber(string serialNumber)
    {
        string? matchedKey = null;
        foreach (string key in this._awaitingNotification)
        {
            if (key.Contains(serialNumber, StringComparison.OrdinalIgnoreCase))
            {
                matchedKey = key;
                break;
            }
        }

        if (matchedKey is null)
        {
            return false;
        }

        this._awaitingNotification.Remove(matchedKey);
        this._logger.LogInformation("ObvotoDeviceConnectionErrorService: Cancelled awaiting notification for {DevicePath} matched to serial {SerialNumber}.", matchedKey, serialNumber);
        return true;
    }

    private void CancelAllPendingTimers()
    {
        foreach (Timer timer in this._pendingDevices.Values)
        {
            timer.Dispose();
        }

        this._pendingDevices.Clear();
        this._pendingDeviceOrder.Clear();
        this._awaitingNotification.Clear();
    }

    /// <summary>
    /// Dequeues until a path still pending is found; stale entries are discarded along the way.
    /// </summary>
    private void CancelOldestPendingTimer()
    {
        while (this._pendingDeviceOrder.TryDequeue(out string? deviceId))
        {
            // Skip keys that were already consumed/cancelled.
            if (!this._pendingDevices.Remove(deviceId, out Timer? timer))
            {
                continue;
            }

            timer.Dispose();
            return;
        }
    }

    public void Dispose()
    {
        lock (this._lock)
        {
            if (this._isDisposed)
            {
                return;
            }

            this._isDisposed = true;
            this.CancelAllPendingTimers();
        }

        // Unsubscribed outside the lock; events arriving meanwhile see _isDisposed and return.
        this._audioDeviceManager.ObvotoWaveDeviceUsbConnected -= this.OnObvotoWaveDeviceUsbConnected;
        this._deviceList.PresentObvotoDevices.CollectionChanged -= this.OnPresentObvotoDevicesChanged;
    }

    private sealed class SuppressionHandle : IDisposable
    {
        private ObvotoDeviceConnectionErrorService _owner;
        private int _disposed;

        public SuppressionHandle(ObvotoDeviceConnectionErrorService owner)
        {
            this._owner = owner;
        }

        public void Dispose()
        {
            // Exchange makes double disposal of one handle decrement the depth only once.
            if (Interlocked.Exchange(ref this._disposed, 1) == 0)
            {
                this._owner.ReleaseSuppressionHandle();
            }
        }
    }
}
