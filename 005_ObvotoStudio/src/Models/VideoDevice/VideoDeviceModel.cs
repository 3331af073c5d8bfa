/*
 * Models one video device, either a UVC camera or a capture device, opened through the native
 * device-support service. It holds the device handle, capabilities, signal and VRR state, status
 * and busy flags, and raises events when any of them change. Every device call goes through
 * ExecuteOnDeviceAsync, which runs the delegate on a worker under one async mutex with a timeout
 * and returns default on any failure, so callers get null or false instead of exceptions. Native
 * camera and capture events arrive on other threads: camera property events can be held in
 * deferral scopes and feed a merged compare-against-defaults loop, while capture events are merged
 * into one background refresh loop. InitializeAsync, uninitialization, driver and firmware updates
 * and EDID or scaler reconfiguration switch busy flags and release or refresh the handle, and
 * cold-boot reminders and delayed bus warnings are shown as device-scoped notifications.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Obvoto.BaseClasses.Core;
using Obvoto.BaseClasses.Core.DeviceUpdate;
using Obvoto.BaseClasses.Core.DriverUpdate;
using Obvoto.BaseClasses.Core.FirmwareUpdate;
using Obvoto.BaseClasses.Core.Helper;
using Obvoto.BaseClasses.Core.Wrapper;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.EGAVDeviceSupport;
using Obvoto.EventTracking;
using Obvoto.Studio.Common.Models;
using Obvoto.Studio.Common.Models.AudioDevice;
using Obvoto.Studio.Common.Services;
using Obvoto.Studio.Configuration;
using Obvoto.Studio.Models.EDID;
using Obvoto.Studio.Models.VideoDevice.DriverUpdate;
using Obvoto.Studio.Models.VideoDevice.FirmwareUpdate;
using Obvoto.Studio.DataTypes;
using Microsoft.UI.Dispatching;
using Windows.Storage;
using Obvoto.Studio.Services;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.WinUI.Notifications;
using PredefinedNotifications = Obvoto.Studio.Models.PredefinedNotifications;
using UpdateFinishResult = Obvoto.BaseClasses.Core.DriverUpdate.UpdateFinishResult;
using DeviceConnection = Obvoto.Studio.Common.Models.DeviceConnection;

namespace Obvoto.Studio.Models.VideoDevice
{
    internal sealed partial class VideoDeviceModel : ICameraEventHandler, ICaptureEventHandler, IVideoDeviceModel, IDisposable
    {
        /// <summary>
        /// Bounds each handle close in ReleaseDeviceAccessAsync, covering both the wait for the
        /// device mutex and the close call, so uninitialization is not held up by a device that
        /// stops answering.
        /// </summary>
        private static readonly TimeSpan _uninitalizeTimeout = TimeSpan.FromSeconds(3);
        /// <summary>
        /// Re-enumeration window for a driver install: passed to BeginDeviceOperation in
        /// milliseconds (120000), used as the wait for the capture ready event afterwards, and
        /// added to the audio timeout to bound cleanup.
        /// </summary>
        private static readonly TimeSpan _driverUpdateReenumerationWindow = TimeSpan.FromMinutes(2);
        /// <summary>
        /// Timeout given to ReconfigureDeviceAsync for an EDID write; it covers the device-mutex
        /// wait as well as the write itself.
        /// </summary>
        private static readonly TimeSpan _edidApplyTimeout = TimeSpan.FromSeconds(90);
        /// <summary>
        /// Timeout given to ReconfigureDeviceAsync when switching the video scaler.
        /// </summary>
        private static readonly TimeSpan _videoScalerApplyTimeout = TimeSpan.FromSeconds(30);
        /// <summary>
        /// How long to wait for the matching audio endpoint after a firmware update; cleanup after
        /// an interrupted driver update adds it to the re-enumeration window, giving 140 seconds.
        /// </summary>
        private static readonly TimeSpan _audioDeviceReturnTimeout = TimeSpan.FromSeconds(20);

        /// <summary>
        /// Per-property answers to the auto-lock support query. Concurrent because the lookup
        /// happens outside the device mutex while the store happens inside it; cleared on every
        /// camera ready event and when the camera handle is closed.
        /// </summary>
        private readonly ConcurrentDictionary<CAMERA_UVC_PROPERTY_ID, bool> _autoLockSupport = [];

        /// <summary>
        /// Cached camera capability bitmask; null until a read succeeds, so a failed read is
        /// retried on the next call. Reset when the camera handle is closed.
        /// </summary>
        private uint? _cameraCapabilities;
        /// <summary>
        /// Cached one-time-auto flag mask, with the same null-means-unread rule as the capability
        /// cache.
        /// </summary>
        private uint? _cameraOneTimeAutoFlags;
        /// <summary>
        /// Kept so Dispose can unregister this model from the camera event source.
        /// </summary>
        private ICameraEventDispatcher? _cameraEventDispatcher;
        /// <summary>
        /// Volatile because HasUnsavedCameraSettings is read from any thread while evaluations
        /// write it on a worker.
        /// </summary>
        private volatile bool _hasUnsavedCameraSettings;
        /// <summary>
        /// 1 while EvaluateUnsavedCameraSettingsLoopAsync runs; claimed with CompareExchange so at
        /// most one loop exists at a time.
        /// </summary>
        private int _isEvaluatingUnsavedCameraSettings;
        /// <summary>
        /// 1 when an evaluation has been asked for and not yet consumed; the loop takes it with
        /// Exchange, and both the end of a deferral and the loop's exit check it again.
        /// </summary>
        private int _isUnsavedCameraSettingsEvaluationRequested;
        /// <summary>
        /// Nesting depth of DeferCameraPropertyChanged scopes; changed only under the deferral
        /// lock, read elsewhere with Volatile.Read.
        /// </summary>
        private int _cameraPropertyChangedDeferralDepth;
        private readonly Lock _cameraPropertyChangedDeferralLock = new();
        /// <summary>
        /// Property changes held during a deferral, one entry per property; a later event for the
        /// same property overwrites the earlier event type.
        /// </summary>
        private readonly Dictionary<CAMERA_UVC_PROPERTY_ID, EGAVDS_EVENT_TYPE> _deferredCameraPropertyChanges = [];
        /// <summary>
        /// Counts camera property events; built in the constructor with a name callback so it logs
        /// against the current device name.
        /// </summary>
        private readonly CameraEventStats _cameraEventStats;
        /// <summary>
        /// Completed when the camera reports ready, either by a ready event or by the poll in
        /// WaitForCameraDeviceReadyAsync. A fresh source is made for every camera InitializeAsync;
        /// RunContinuationsAsynchronously keeps waiters from running on the event thread that
        /// completes it.
        /// </summary>
        private TaskCompletionSource _cameraDeviceReadyTcs = new(TaskCreationOptions.RunContinuationsAsynchronously);
        /// <summary>
        /// Kept so Dispose can unregister this model from the capture event source.
        /// </summary>
        private ICaptureEventDispatcher? _captureEventDispatcher;
        // Coalesces native refresh requests; at most one refresh loop runs at a time.
        private readonly Lock _nativeRefreshLock = new();
        /// <summary>
        /// True while a refresh loop started by QueueNativeCaptureRefresh is running; set and
        /// cleared only under the refresh lock.
        /// </summary>
        private bool _nativeRefreshQueued;
        /// <summary>
        /// Ready value of the latest device-ready event not yet handled; a newer event replaces an
        /// older one before the loop takes it.
        /// </summary>
        private bool? _pendingNativeReady;
        /// <summary>
        /// Set by scaler-change events and SetVideoScalerEnabledAsync so the loop re-reads only the
        /// scaler flag.
        /// </summary>
        private bool _pendingScalerRefresh;
        /// <summary>
        /// Set by signal, format, audio, copy-protection and state events so the loop re-reads
        /// signal, VRR and passthrough status.
        /// </summary>
        private bool _pendingDeviceStateRefresh;
        /// <summary>
        /// Holds the input VRR flag and frame rates; its Changed event is forwarded as
        /// VrrStatusChanged.
        /// </summary>
        private readonly VrrStatusTracker _vrrStatus = new(TimeProvider.System);
        /// <summary>
        /// Completed with the ready flag from the capture device-ready event; ArmCaptureDeviceReady
        /// replaces it before a driver update so an earlier ready cannot end that wait.
        /// </summary>
        private TaskCompletionSource<bool> _captureDeviceReadyTcs = new(TaskCreationOptions.RunContinuationsAsynchronously);

        private readonly ITaskWrapper _task;
        private readonly IDeviceSupportService _deviceSupport;
        private readonly IDeviceUpdateManager _deviceUpdateManager;
        private readonly IFactory<ILogger<DefaultDriverUpdateDefinition>> _driverDefinitionLogFactory;
        private readonly ITrustedInstallerExecutorFactory _trustedInstallerExecutorFactory;
        private readonly IAssetService _assetService;
        private readonly ISettingsService _settings;
        private readonly ILogger<VideoDeviceModel> _log;
        private readonly ILogger<VideoDeviceDriverUpdateOperation> _driverUpdateLog;
        private readonly IEventTrackerService _eventtrackerService;
        private readonly INotificationCenterModel _notifications;
        private readonly IDispatcherQueueWrapper _dispatcherQueue;
        /// <summary>
        /// Serializes every native device call made through ExecuteOnDeviceCoreAsync.
        /// </summary>
        private readonly AsyncMutex _mutex = new();
        /// <summary>
        /// Serializes InitializeAsync, UninitializeAsync and RefreshNativeCaptureAsync so a handle
        /// is not opened, closed and refreshed at the same time.
        /// </summary>
        private readonly AsyncMutex _lifecycleMutex = new();

        /// <summary>
        /// Makes GetCurrentStatus report InitializationFailed; set when opening or a native refresh
        /// fails, cleared when a refresh succeeds and at the end of a driver update.
        /// </summary>
        private bool _hasInitializationError;
        /// <summary>
        /// True while EGAVDS has accepted a BeginDeviceOperation for a driver install; while set
        /// the capture handle stays open across the update and the operation must be ended with
        /// EndDeviceOperation.
        /// </summary>
        private bool _isDeviceOperationDeclared;
        private bool _isPotentiallyInUseByOtherApp;
        private bool _isDisposed;
        /// <summary>
        /// Set by UpdateFirmwareUpdateStatusAsync; InitializeAsync refuses to run while it is true.
        /// </summary>
        private bool _isUpdatingFirmware;
        /// <summary>
        /// Set from BeginDriverUpdateAsync until CompleteDriverUpdateAsync or
        /// CleanupDriverUpdateAsync clears it.
        /// </summary>
        private bool _isUpdatingDriver;
        /// <summary>
        /// Set only inside ReconfigureDeviceAsync, around an EDID or scaler write.
        /// </summary>
        private bool _isReconfiguringDevice;
        /// <summary>
        /// Shared waiter for the audio endpoint; created by WaitForAudioDeviceAsync when none is
        /// attached, completed by SetMatchingAudioDevice and reset to null once the wait ends.
        /// </summary>
        private TaskCompletionSource? _waitForAudioDevice;
        /// <summary>
        /// The delayed bus-connection warning whose timer is running, if any; read and written only
        /// from dispatcher callbacks.
        /// </summary>
        private PendingBusNotification? _pendingBusNotification;
        /// <summary>
        /// Incremented by every CheckDeviceStatus and CloseOwnedDeviceNotifications; queued
        /// dispatcher work and timers compare against it and drop themselves when stale.
        /// </summary>
        private int _busNotificationVersion;

        /// <summary>
        /// Signal state last sent to event tracking; null until the first change is tracked, so the
        /// first signal change seen is tracked.
        /// </summary>
        private bool? _signalConnected;
        /// <summary>
        /// Last Base firmware version passed to RefreshColdBootPendingAsync, kept even when it is
        /// null or invalid.
        /// </summary>
        private NativeFirmwareVersion? _reportedBaseVersion;

        /// <summary>
        /// True while the device reports camera settings that differ from factory defaults.
        /// </summary>
        public bool HasUnsavedCameraSettings => _hasUnsavedCameraSettings;

        /// <inheritdoc />
        public event EventHandler? UnsavedCameraSettingsChanged;

        /// <summary>
        /// Runs a camera setting write and then asks for a compare against defaults whatever the
        /// write returned, so the unsaved flag is rebuilt from device state rather than from the
        /// result. The write's own result is passed through unchanged.
        /// </summary>
        private async Task<bool> ExecuteCameraSettingWriteAsync(Func<Task<bool>> write)
        {
            var result = await write().ConfigureAwait(false);

            RequestUnsavedCameraSettingsEvaluation();

            return result;
        }

        /// <summary>
        /// Entry point for every unsaved-settings check. The request flag is set before any test so
        /// no request is lost: a deferral scope re-requests when it ends, and a running loop picks
        /// the flag up on its next pass.
        /// </summary>
        private void RequestUnsavedCameraSettingsEvaluation()
        {
            Volatile.Write(ref _isUnsavedCameraSettingsEvaluationRequested, 1);

            // While property events are deferred, the check waits for
            // EndCameraPropertyChangedDeferral to call here again.
            if (IsCameraPropertyChangedDeferred)
            {
                return;
            }

            // Camera event and write handlers may run on different threads. Keep only one evaluation
            // in flight and merge bursts into at most one follow-up pass.
            if (Interlocked.CompareExchange(ref _isEvaluatingUnsavedCameraSettings, 1, 0) != 0)
            {
                return;
            }

            // Fire and forget: the loop logs its own exceptions and releases the running flag in
            // finally.
            _ = EvaluateUnsavedCameraSettingsLoopAsync();
        }

        /// <summary>
        /// Runs evaluations until no request is left or a deferral begins. Each pass consumes the
        /// request flag with Exchange, so three requests made during one evaluation lead to just
        /// one more pass. An exception ends the loop with a warning.
        /// </summary>
        private async Task EvaluateUnsavedCameraSettingsLoopAsync()
        {
            try
            {
                while (!IsCameraPropertyChangedDeferred &&
                       Interlocked.Exchange(ref _isUnsavedCameraSettingsEvaluationRequested, 0) == 1)
                {
                    await EvaluateUnsavedCameraSettingsAsync().ConfigureAwait(false);
                }
            }
            catch (Exception e)
            {
                _log.LogWarning(e, "Failed to evaluate unsaved camera settings on {Name}", Info.Name);
            }
            finally
            {
                // Released in finally so a failed evaluation does not block later ones.
                Volatile.Write(ref _isEvaluatingUnsavedCameraSettings, 0);
            }

            // A request that arrived after the last Exchange but before the release above lost the
            // CompareExchange and returned; this re-check starts a new loop for it. A request left
            // pending because a deferral began goes back through
            // RequestUnsavedCameraSettingsEvaluation and waits there again.
            if (Volatile.Read(ref _isUnsavedCameraSettingsEvaluationRequested) == 1)
            {
                RequestUnsavedCameraSettingsEvaluation();
            }
        }

        /// <summary>
        /// Reads current and default values under the device mutex and updates the flag there, then
        /// raises UnsavedCameraSettingsChanged only on a flip. With no camera handle or a failed
        /// call ExecuteOnDeviceAsync returns false, so nothing changes. InitializeAsync calls this
        /// directly, outside the loop.
        /// </summary>
        private async Task EvaluateUnsavedCameraSettingsAsync()
        {
            var changedState = await ExecuteOnDeviceAsync(handle =>
            {
                var states = ReadCameraPropertyDefaultStates(handle);

                // Do not record a mismatch created by a newer write before that newer write's own evaluation has finished.
                if (IsCameraPropertyChangedDeferred)
                {
                    Volatile.Write(ref _isUnsavedCameraSettingsEvaluationRequested, 1);
                    return false;
                }

                return ApplyUnsavedCameraSettings(CameraDefaultsComparison.FindDifferences(states));
            }, callerMemberName: nameof(EvaluateUnsavedCameraSettingsAsync)).ConfigureAwait(false);

            // Raised after the device mutex is released, on the worker that ran the evaluation.
            if (changedState)
            {
                UnsavedCameraSettingsChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Derives the flag from the differences and returns whether it flipped. Example: flag
        /// false and two differences give true, two log lines and a return of true; a later pass
        /// with three differences returns false and logs nothing, since the flag is already set.
        /// </summary>
        private bool ApplyUnsavedCameraSettings(IReadOnlyList<CameraPropertyDefaultState> differences)
        {
            var hasUnsavedSettings = differences.Count > 0;

            // Emit only when the derived state changes, not for every refresh.
            if (hasUnsavedSettings == _hasUnsavedCameraSettings)
            {
                return false;
            }

            _hasUnsavedCameraSettings = hasUnsavedSettings;

            if (hasUnsavedSettings)
            {
                foreach (var difference in differences)
                {
                    _log.LogInformation("Camera settings differ from defaults on {Name}: {Property} default {DefaultValue}, current {CurrentValue}",
                        Info.Name,
                        difference.Id,
                        difference.DefaultValue,
                        difference.Value);
                }
            }
            else
            {
                _log.LogDebug("Camera settings match defaults again on {Name}", Info.Name);
            }

            return true;
        }

        /// <summary>
        /// Used after the camera handle is closed so listeners see the flag drop without a device
        /// read; raises the event only if the flag was set.
        /// </summary>
        private void ClearUnsavedCameraSettings()
        {
            if (!_hasUnsavedCameraSettings)
            {
                return;
            }

            _hasUnsavedCameraSettings = false;
            UnsavedCameraSettingsChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Builds one entry per compared property the camera answers for. A failed read or a
        /// property marked unsupported is skipped, so it never counts as a difference. The property
        /// object is disposed whether or not the read succeeded.
        /// </summary>
        private List<CameraPropertyDefaultState> ReadCameraPropertyDefaultStates(CAMERA_DEVICE_HANDLE handle)
        {
            var states = new List<CameraPropertyDefaultState>(CameraDefaultsComparison.ComparedProperties.Count);

            foreach (var propertyId in CameraDefaultsComparison.ComparedProperties)
            {
                var result = _deviceSupport.Camera_GetUVCProperty(handle, propertyId, out var property);
                using (property)
                {
                    if (result.IsSuccess() && property is { isSupported: true })
                    {
                        states.Add(new CameraPropertyDefaultState(propertyId, property.value, property.defaultValue));
                    }
                }
            }

            return states;
        }

        /// <summary>
        /// Keeps the dispatcher for unregistration in Dispose, then registers this model for camera
        /// events.
        /// </summary>
        internal void SetCameraEventDispatcher(ICameraEventDispatcher dispatcher)
        {
            _cameraEventDispatcher = dispatcher;
            dispatcher.RegisterCameraHandler(this);
        }

        /// <summary>
        /// Polls readiness once on a worker, so a camera that already reports ready completes the
        /// source without waiting for an event, then waits for the source or the timeout. Returns
        /// true only when readiness came first. With no camera handle it only waits.
        /// </summary>
        private async Task<bool> WaitForCameraDeviceReadyAsync(TimeSpan timeout)
        {
            var handle = CameraHandle;

            if (handle is not null)
            {
                if (await _task.Run(() => _deviceSupport.Camera_IsDeviceReady(handle)).ConfigureAwait(false))
                {
                    _cameraDeviceReadyTcs.TrySetResult();
                }
            }

            var ready = _cameraDeviceReadyTcs.Task;

            // Example: a 12 second timeout and a ready event after 3 seconds give true; no event
            // and a poll answering false give false after 12 seconds.
            return ReferenceEquals(await Task.WhenAny(ready, Task.Delay(timeout)).ConfigureAwait(false), ready);
        }

        void ICameraEventHandler.OnCameraEvent(CAMERA_DEVICE_HANDLE handle, EGAVDS_EVENT_TYPE eventType, EGAVDS_EVENT_DATA data)
        {
            // Ignores events for other cameras and every event type the map does not count as
            // device-ready.
            if (!IsOwnCamera(handle) || !CameraEventTypeMap.IsCameraDeviceReadyEvent(eventType))
                return;

            // A ready event invalidates cached auto-lock answers.
            _autoLockSupport.Clear();
            // Completing an already completed source is harmless, so repeated ready events are
            // fine.
            _cameraDeviceReadyTcs.TrySetResult();

            // Compare against defaults only once the device reports it is ready.
            RequestUnsavedCameraSettingsEvaluation();
        }

        void ICameraEventHandler.OnCameraPropertyChanged(CAMERA_DEVICE_HANDLE handle, EGAVDS_EVENT_TYPE eventType, CAMERA_UVC_PROPERTY_ID propertyId)
        {
            if (!IsOwnCamera(handle))
                return;

            // Every event for this camera is counted, deferred or not.
            _cameraEventStats.Record(propertyId);

            // Either held in the open deferral scope or raised at once on the calling thread.
            if (!TryDeferCameraPropertyChanged(eventType, propertyId))
            {
                CameraPropertyChanged?.Invoke(this, new CameraPropertyChangedEventArgs(eventType, propertyId));
            }

            // Property events before readiness are ignored; afterwards they may report an external change
            // and must be evaluated against defaults.
            if (_cameraDeviceReadyTcs.Task.IsCompleted)
            {
                RequestUnsavedCameraSettingsEvaluation();
            }
        }

        private bool IsOwnCamera(CAMERA_DEVICE_HANDLE handle)
        {
            // Matches by handle tag, so a different handle object for the same camera still
            // counts; false when either handle is null.
            return CameraHandle is not null && handle is not null && handle.tag == CameraHandle.tag;
        }

        /// <summary>
        /// Holds camera property change events until the returned scope is disposed.
        /// Each deferred property is raised once when the last scope ends.
        /// </summary>
        public IDisposable DeferCameraPropertyChanged()
        {
            // Depth is raised under the lock so a concurrent TryDeferCameraPropertyChanged sees
            // the scope. Example: two nested scopes give depth 2; disposing the inner one leaves 1
            // and raises nothing, disposing the outer one flushes.
            using (_cameraPropertyChangedDeferralLock.EnterScope())
            {
                _cameraPropertyChangedDeferralDepth++;
            }

            return new CameraPropertyChangedDeferral(this);
        }

        /// <summary>
        /// Scope object returned by DeferCameraPropertyChanged; its only job is to end the deferral
        /// once.
        /// </summary>
        private sealed class CameraPropertyChangedDeferral : IDisposable
        {
            private readonly VideoDeviceModel _model;
            int _isDisposed;

            public CameraPropertyChangedDeferral(VideoDeviceModel model)
            {
                _model = model;
            }

            public void Dispose()
            {
                // Exchange makes Dispose idempotent, so disposing a scope twice lowers the depth
                // once.
                if (Interlocked.Exchange(ref _isDisposed, 1) == 0)
                {
                    _model.EndCameraPropertyChangedDeferral();
                }
            }
        }

        /// <summary>
        /// Read without the lock; used by the unsaved-settings code to pause while scopes are open.
        /// </summary>
        private bool IsCameraPropertyChangedDeferred => Volatile.Read(ref _cameraPropertyChangedDeferralDepth) > 0;

        /// <summary>
        /// Returns false when no scope is open so the caller raises the event itself. Otherwise
        /// records the property with its latest event type: two brightness events of types A then B
        /// leave one entry of type B.
        /// </summary>
        private bool TryDeferCameraPropertyChanged(EGAVDS_EVENT_TYPE eventType, CAMERA_UVC_PROPERTY_ID propertyId)
        {
            using (_cameraPropertyChangedDeferralLock.EnterScope())
            {
                if (_cameraPropertyChangedDeferralDepth == 0)
                {
                    return false;
                }

                _deferredCameraPropertyChanges[propertyId] = eventType;
                return true;
            }
        }

        /// <summary>
        /// Lowers the depth; only the scope that brings it to zero copies and clears the held
        /// changes under the lock, raises one event per property, then restarts any pending
        /// unsaved-settings check.
        /// </summary>
        private void EndCameraPropertyChangedDeferral()
        {
            List<KeyValuePair<CAMERA_UVC_PROPERTY_ID, EGAVDS_EVENT_TYPE>> deferred;

            using (_cameraPropertyChangedDeferralLock.EnterScope())
            {
                if (--_cameraPropertyChangedDeferralDepth > 0)
                {
                    return;
                }

                // One final event per property intentionally collapses the burst. We raise after releasing the
                // lock so UI handlers can call back into this model without re-entering the deferral scope.
                deferred = [.. _deferredCameraPropertyChanges];
                _deferredCameraPropertyChanges.Clear();
            }

            foreach (var (propertyId, eventType) in deferred)
            {
                CameraPropertyChanged?.Invoke(this, new CameraPropertyChangedEventArgs(eventType, propertyId));
            }

            // An evaluation requested while deferred runs now.
            if (Volatile.Read(ref _isUnsavedCameraSettingsEvaluationRequested) == 1)
            {
                RequestUnsavedCameraSettingsEvaluation();
            }
        }

        public async Task<T?> ExecuteOnDeviceAsync<T>(Func<CAMERA_DEVICE_HANDLE, T?> func, TimeSpan? timeout = null, [CallerMemberName] string callerMemberName = "")
        {
            // Camera variant of the device gate. The handle is read inside the device mutex, so a
            // close that clears CameraHandle under the same mutex is seen; a missing handle throws
            // DeviceHandleNotOpenException, which the core turns into default(T) with a debug log.
            return await ExecuteOnDeviceCoreAsync(() =>
            {
                if (CameraHandle is null)
                {
                    throw new DeviceHandleNotOpenException("Camera device is not initialized yet");
                }

                return func(CameraHandle);
            }, timeout, callerMemberName).ConfigureAwait(false);
        }

        private async Task<(EGAVDSResult, CAMERA_DEVICE_HANDLE?)> Camera_OpenHandleAsync()
        {
            // Runs the blocking open on a worker.
            return await _task.Run(Camera_OpenHandle).ConfigureAwait(false);
        }

        private (EGAVDSResult, CAMERA_DEVICE_HANDLE?) Camera_OpenHandle()
        {
            // Identifies the camera by vendor, product, serial and device path from Info; the ids
            // are narrowed to ushort.
            var cameraDeviceId = new CAMERA_DEVICE_ID
            {
                productId = (ushort)Info.ProductId,
                vendorId = (ushort)Info.VendorId,
                serialNumber = Info.SerialNumber,
                devicePath = Info.Id
            };

            var result = _deviceSupport.Camera_OpenDevice(cameraDeviceId, out var cameraHandle);
            return (result, cameraHandle);
        }

        private bool Camera_InitializeDeviceCapabilities(CAMERA_DEVICE_HANDLE handle)
        {
            // Camera counterpart of InitializeDeviceCapabilities, run under the device mutex. It
            // stores the firmware interface, caches the capability mask when readable, and builds
            // capabilities with every capture-card feature off, no color spaces and no driver
            // updates; only capture formats and bus status come from the device type and handle.
            // It returns true even when these reads fail.
            var firmwareResult = _deviceSupport.Camera_GetFirmwareInterface(handle, out var cameraFirmwareHandle);
            SetFirmwareUpdateHandle(firmwareResult, cameraFirmwareHandle);

            if (_deviceSupport.Camera_GetCapabilities(handle, out var capabilities).IsSuccess())
            {
                _cameraCapabilities = capabilities;
            }

            var captureFormatsMax60Fps = DeviceTypeExtensions.GetSupportedCaptureFormats(Info.DeviceType);

            var captureSupport = new DeviceSupportCapabilities(
                IsColorRangeSupported: false,
                IsAudioInputSelectionSupported: false,
                IsEDIDModeSupported: false,
                IsHDRTonemappingSupported: false,
                IsVideoScalerSupported: false);
            var busResult = _deviceSupport.Camera_GetBusConnectionInfo(handle, out var connection);
            var busStatus = ToBusConnectionStatus(busResult, connection);

            Capabilities = new VideoDeviceCapabilities(
                DeviceSupportCapabilities: captureSupport,
                PreferredColorSpaces: [],
                SupportedCaptureFormats: captureFormatsMax60Fps,
                SupportsDriverUpdates: false,
                IsVideoScalerEnabled: false,
                SupportsPassthroughMonitorFunctions: false,
                ConnectionStatus: busStatus);

            return true;
        }

        public async Task<CAMERA_UVC_PROPERTY?> Camera_GetUVCPropertyAsync(CAMERA_UVC_PROPERTY_ID inUVCPropertyId)
        {
            // The call's result code is not checked; the caller gets whatever the out value holds,
            // or null when no handle is open or the call throws.
            return await ExecuteOnDeviceAsync(handle =>
                {
                    var _ = _deviceSupport.Camera_GetUVCProperty(handle, inUVCPropertyId, out var pPtr);
                    return pPtr;
                })
                .ConfigureAwait(false);
        }

        public async Task<CameraUiProperty?> Camera_GetUVCPropertyUIAsync(CAMERA_UVC_PROPERTY_ID inUVCPropertyId)
        {
            // Null when the read fails, no handle is open or the call throws.
            return await ExecuteOnDeviceAsync(handle =>
                {
                    return _deviceSupport.Camera_GetUVCPropertyUI(handle, inUVCPropertyId, out var ui).IsSuccess()
                        ? ui
                        : null;
                })
                .ConfigureAwait(false);
        }

        public async Task<IReadOnlyList<CameraUiReachableValue>> Camera_GetUVCPropertyUIValuesAsync(CAMERA_UVC_PROPERTY_ID inUVCPropertyId)
        {
            // The result code is not checked; a null list, from the call or from a missing handle,
            // becomes an empty array so callers can enumerate it.
            var values = await ExecuteOnDeviceAsync(handle =>
                {
                    _deviceSupport.Camera_GetUVCPropertyUIValues(handle, inUVCPropertyId, out var reachableValues);
                    return reachableValues;
                })
                .ConfigureAwait(false);

            return values ?? Array.Empty<CameraUiReachableValue>();
        }

        public async Task<uint?> Camera_GetCapabilitiesAsync()
        {
            // Returns the cache without touching the device. On a miss, the assignment inside the
            // expression caches and returns the mask in one step; a failed read returns null and
            // leaves the cache empty for a retry.
            if (_cameraCapabilities is { } cached)
                return cached;

            return await ExecuteOnDeviceAsync(handle =>
                    _deviceSupport.Camera_GetCapabilities(handle, out var capabilities).IsSuccess()
                        ? _cameraCapabilities = capabilities
                        : null)
                .ConfigureAwait(false);
        }

        public async Task<bool> Camera_HasCapabilityAsync(uint capabilityFlag)
        {
            var capabilities = await Camera_GetCapabilitiesAsync().ConfigureAwait(false);
            // Example: mask 0b0110 with flag 0b0010 gives true, with flag 0b1000 false; an
            // unreadable mask gives false.
            return capabilities.HasValue && (capabilities.Value & capabilityFlag) != 0;
        }

        public async Task<uint?> Camera_GetSupportedOneTimeAutoFlagsAsync()
        {
            // Same caching rule as Camera_GetCapabilitiesAsync, for the one-time-auto flags.
            if (_cameraOneTimeAutoFlags is { } cached)
                return cached;

            return await ExecuteOnDeviceAsync(handle =>
                    _deviceSupport.Camera_GetSupportedOneTimeAutoFlags(handle, out var flags).IsSuccess()
                        ? _cameraOneTimeAutoFlags = flags
                        : null)
                .ConfigureAwait(false);
        }

        public async Task<bool> Camera_SupportsOneTimeAutoAsync(uint flag)
        {
            var flags = await Camera_GetSupportedOneTimeAutoFlagsAsync().ConfigureAwait(false);
            // Mask test like Camera_HasCapabilityAsync; unreadable flags give false.
            return flags.HasValue && (flags.Value & flag) != 0;
        }

        public async Task<bool> Camera_TriggerOneTimeAutoAsync(uint flags)
        {
            // Counts as a settings write, so the unsaved flag is re-evaluated afterwards.
            return await ExecuteCameraSettingWriteAsync(() => ExecuteOnDeviceAsync(handle =>
            {
                return _deviceSupport.Camera_TriggerOneTimeAuto(handle, flags).IsSuccess();
            })).ConfigureAwait(false);
        }

        public async Task<bool> Camera_SetUVCPropertyAsync(CAMERA_UVC_PROPERTY_ID inUVCPropertyId, int value)
        {
            // Writes the raw value; false on a failed call, no handle or a thrown exception.
            return await ExecuteCameraSettingWriteAsync(() => ExecuteOnDeviceAsync(handle =>
                {
                    return _deviceSupport.Camera_SetUVCValue(handle, inUVCPropertyId, value).IsSuccess();
                }))
                .ConfigureAwait(false);
        }

        public async Task<bool> Camera_SetUVCValueUIAsync(CAMERA_UVC_PROPERTY_ID inUVCPropertyId, double value)
        {
            // Writes through the UI-scaled variant of the value.
            return await ExecuteCameraSettingWriteAsync(() => ExecuteOnDeviceAsync(handle =>
                {
                    return _deviceSupport.Camera_SetUVCValueUI(handle, inUVCPropertyId, value).IsSuccess();
                }))
                .ConfigureAwait(false);
        }

        public async Task<bool> Camera_SaveSettingsToDefaultAsync()
        {
            // Not wrapped in ExecuteCameraSettingWriteAsync, but it still requests an evaluation
            // below.
            var result = await ExecuteOnDeviceAsync(handle =>
                {
                    return _deviceSupport.Camera_SaveSettingsToDefault(handle).IsSuccess();
                }).ConfigureAwait(false);

            // Saving current settings as defaults changes what counts as unsaved.
            RequestUnsavedCameraSettingsEvaluation();

            return result;
        }

        public async Task<bool> Camera_ResetToFactoryDefaultsAsync()
        {
            // Routed through the write wrapper so the unsaved flag is re-evaluated after the
            // reset.
            return await ExecuteCameraSettingWriteAsync(() => ExecuteOnDeviceAsync(handle =>
                {
                    return _deviceSupport.Camera_ResetToFactoryDefaults(handle).IsSuccess();
                }))
                .ConfigureAwait(false);
        }

        public async Task<bool> Camera_SetUVCAutoAsync(CAMERA_UVC_PROPERTY_ID inUVCPropertyId, bool value)
        {
            // Auto modes are written as the UVC value 1 or 0.
            return await ExecuteCameraSettingWriteAsync(() => ExecuteOnDeviceAsync(handle =>
                {
                    return _deviceSupport.Camera_SetUVCValue(handle, inUVCPropertyId, value ? 1 : 0).IsSuccess();
                }))
                .ConfigureAwait(false);
        }

        public async Task<bool> Camera_IsPropertyAutoLockSupportedAsync(CAMERA_UVC_PROPERTY_ID inUVCPropertyId)
        {
            // Cached per property until the camera reports ready again or is closed.
            if (_autoLockSupport.TryGetValue(inUVCPropertyId, out var cached))
                return cached;

            return await ExecuteOnDeviceAsync(handle =>
                {
                    var result = _deviceSupport.Camera_IsPropertyAutoLockSupported(handle, inUVCPropertyId, out var supported);
                    var value = result.IsSuccess() && supported;

                    // NOT_SUPPORTED is a definitive device answer; only other failures stay uncached so the next ask can retry.
                    if (result.IsSuccess() || result == EGAVDSResult.EGAVDS_ErrNotSupported)
                        _autoLockSupport[inUVCPropertyId] = value;

                    return value;
                })
                .ConfigureAwait(false);
        }

        public async Task<bool> Camera_GetPropertyAutoLockAsync(CAMERA_UVC_PROPERTY_ID inUVCPropertyId)
        {
            // False when the lock is off, the read fails or no handle is open.
            return await ExecuteOnDeviceAsync(handle =>
                {
                    var result = _deviceSupport.Camera_GetPropertyAutoLock(handle, inUVCPropertyId, out var enabled);
                    return result.IsSuccess() && enabled;
                })
                .ConfigureAwait(false);
        }

        public async Task<bool> Camera_SetPropertyAutoLockAsync(CAMERA_UVC_PROPERTY_ID inUVCPropertyId, bool value)
        {
            // Changing an auto lock is a settings write and triggers an evaluation.
            return await ExecuteCameraSettingWriteAsync(() => ExecuteOnDeviceAsync(handle =>
                {
                    return _deviceSupport.Camera_SetPropertyAutoLock(handle, inUVCPropertyId, value).IsSuccess();
                }))
                .ConfigureAwait(false);
        }

        public async Task<bool> Camera_SetFramePresetAsync(int index)
        {
            // Applying a preset is routed through the write wrapper and triggers an evaluation;
            // saving one below is not.
            return await ExecuteCameraSettingWriteAsync(() => ExecuteOnDeviceAsync(handle =>
                {
                    return _deviceSupport.Camera_SetFramePreset(handle, index).IsSuccess();
                }))
                .ConfigureAwait(false);
        }

        public async Task<bool> Camera_SaveFramePresetAsync(int index)
        {
            // Not routed through ExecuteCameraSettingWriteAsync, so no unsaved-settings evaluation
            // follows.
            return await ExecuteOnDeviceAsync(handle =>
                {
                    return _deviceSupport.Camera_SaveFramePreset(handle, index).IsSuccess();
                })
                .ConfigureAwait(false);
        }

        public async Task<int> Camera_GetFramePresetIndexFromPTZAsync()
        {
            return await ExecuteOnDeviceAsync(handle =>
                {
                    // -1 marks a failed read.
                    return _deviceSupport.Camera_GetFramePresetIndexFromPTZ(handle, out var index).IsSuccess()
                        ? index
                        : -1;
                })
                .ConfigureAwait(false);
        }

        public async Task<bool> Camera_IsFramePresetTransitioningAsync()
        {
            return await ExecuteOnDeviceAsync(handle =>
                {
                    // False on a failed read as well as when no transition runs.
                    var result = _deviceSupport.Camera_IsFramePresetTransitioning(handle, out var transitioning);
                    return result.IsSuccess() && transitioning;
                })
                .ConfigureAwait(false);
        }

        public async Task<CameraFramePreset?> Camera_GetFramePresetAsync(int index)
        {
            return await ExecuteOnDeviceAsync(handle =>
                {
                    // Null on a failed read.
                    return _deviceSupport.Camera_GetFramePreset(handle, index, out var preset).IsSuccess()
                        ? preset
                        : null;
                })
                .ConfigureAwait(false);
        }

        public async Task<bool> Camera_SetFramePresetNameAsync(int index, string name)
        {
            // Not routed through the write wrapper.
            return await ExecuteOnDeviceAsync(handle =>
                {
                    return _deviceSupport.Camera_SetFramePresetName(handle, index, name).IsSuccess();
                })
                .ConfigureAwait(false);
        }

        public async Task<int> Camera_GetSelectedFramePresetIndexAsync()
        {
            return await ExecuteOnDeviceAsync(handle =>
                {
                    // As with the PTZ lookup, -1 marks a failed read.
                    return _deviceSupport.Camera_GetSelectedFramePresetIndex(handle, out var index).IsSuccess()
                        ? index
                        : -1;
                })
                .ConfigureAwait(false);
        }

        public async Task<bool> Camera_HasFramePresetsAsync()
        {
            // Uses the cached capability mask, so after the first successful read no device call
            // is made.
            return await Camera_HasCapabilityAsync(EGAVDS.CAMERA_CAP_FRAME_PRESETS).ConfigureAwait(false);
        }

        public async Task<bool> Camera_SetFocusPresetAsync(CAMERA_FOCUS_PRESET preset)
        {
            // Applying a focus preset triggers an evaluation.
            return await ExecuteCameraSettingWriteAsync(() => ExecuteOnDeviceAsync(handle =>
                {
                    return _deviceSupport.Camera_SetFocusPreset(handle, preset).IsSuccess();
                }))
                .ConfigureAwait(false);
        }

        public async Task<bool> Camera_SaveFocusPresetAsync(CAMERA_FOCUS_PRESET preset)
        {
            // Not routed through the write wrapper.
            return await ExecuteOnDeviceAsync(handle =>
                {
                    return _deviceSupport.Camera_SaveFocusPreset(handle, preset).IsSuccess();
                })
                .ConfigureAwait(false);
        }

        public async Task<CAMERA_FOCUS_PRESET?> Camera_GetFocusPresetIndexFromDeviceAsync()
        {
            return await ExecuteOnDeviceAsync(handle =>
                {
                    // Null marks a failed read; the cast gives the conditional a nullable enum
                    // type.
                    return _deviceSupport.Camera_GetFocusPresetIndexFromDevice(handle, out var preset).IsSuccess()
                        ? preset
                        : (CAMERA_FOCUS_PRESET?)null;
                }).ConfigureAwait(false);
        }

        public async Task<CAMERA_BINNING_MODE_SETTINGS?> Camera_GetBinningModeAsync()
        {
            return await ExecuteOnDeviceAsync(handle =>
            {
                // On failure the out value is disposed here, so the caller only ever owns a
                // successful result.
                if (_deviceSupport.Camera_GetBinningMode(handle, out var modeSettings).IsSuccess())
                    return modeSettings;
                modeSettings.Dispose();
                return null;
            }).ConfigureAwait(false);
        }

        public async Task<bool> Camera_SetBinningModeAsync(ushort bitfield)
        {
            return await ExecuteCameraSettingWriteAsync(() => ExecuteOnDeviceAsync(handle =>
            {
                // The settings object lives only for the call and is disposed after it.
                using var modeSettings = new CAMERA_BINNING_MODE_SETTINGS { bitfield = bitfield };
                return _deviceSupport.Camera_SetBinningMode(handle, modeSettings).IsSuccess();
            })).ConfigureAwait(false);
        }

        /// <summary>
        /// Raised on the dispatcher after RefreshNativeCaptureAsync has updated Info or
        /// Capabilities.
        /// </summary>
        public event EventHandler? CaptureConfigurationChanged;

        internal void SetCaptureEventDispatcher(ICaptureEventDispatcher dispatcher)
        {
            // Keeps the dispatcher for unregistration, then registers this model for capture
            // events.
            _captureEventDispatcher = dispatcher;
            dispatcher.RegisterCaptureHandler(this);
        }

        private void UnregisterCaptureEventDispatcher()
        {
            // Called from Dispose; clearing the reference makes a second call do nothing.
            _captureEventDispatcher?.UnregisterCaptureHandler(this);
            _captureEventDispatcher = null;
        }

        private void ArmCaptureDeviceReady()
        {
            // Replaces the ready source so only a device-ready event after this point ends
            // WaitForCaptureDeviceReadyAsync.
            _captureDeviceReadyTcs = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
        }

        private async Task<bool> WaitForCaptureDeviceReadyAsync(TimeSpan timeout, CancellationToken cancellationToken)
        {
            // Takes the current source before waiting, so re-arming during the wait does not
            // change what is awaited. Returns false on timeout or cancellation; otherwise the
            // ready flag delivered by the event, which can itself be false.
            var readyTask = _captureDeviceReadyTcs.Task;
            if (!ReferenceEquals(await Task.WhenAny(readyTask, _task.DelaySafe(timeout, cancellationToken)).ConfigureAwait(false), readyTask))
                return false;

            return await readyTask.ConfigureAwait(false);
        }

        void ICaptureEventHandler.OnCaptureEvent(EGAVDS_DEVICE_HANDLE handle, EGAVDS_EVENT_TYPE eventType, EGAVDS_EVENT_DATA data)
        {
            // Input and output-mode changes reach us here; refreshes run off the calling thread.
            if (_isDisposed || Handle is null || !Handle.IsSameDevice(handle))
                return;

            // Each case picks one kind of refresh; VRR changes are applied directly because the
            // value travels in the event data.
            switch (eventType)
            {
                case EGAVDS_EVENT_TYPE.EGAVDS_EVENT_TYPE_CAPTURE_SIGNAL_CHANGE:
                case EGAVDS_EVENT_TYPE.EGAVDS_EVENT_TYPE_CAPTURE_RESOLUTION_CHANGED:
                case EGAVDS_EVENT_TYPE.EGAVDS_EVENT_TYPE_CAPTURE_INPUT_COLOR_SPACE_CHANGED:
                case EGAVDS_EVENT_TYPE.EGAVDS_EVENT_TYPE_CAPTURE_AUDIO_DETECTED_CHANGED:
                case EGAVDS_EVENT_TYPE.EGAVDS_EVENT_TYPE_CAPTURE_AUDIO_SAMPLING_RATE_CHANGED:
                case EGAVDS_EVENT_TYPE.EGAVDS_EVENT_TYPE_CAPTURE_AUDIO_SAMPLE_SIZE_CHANGED:
                case EGAVDS_EVENT_TYPE.EGAVDS_EVENT_TYPE_CAPTURE_COPYPROTECTION_STATUS_CHANGED:
                case EGAVDS_EVENT_TYPE.EGAVDS_EVENT_TYPE_CAPTURE_STATE_CHANGED:
                    QueueNativeCaptureRefresh(refreshState: true);
                    break;
                case EGAVDS_EVENT_TYPE.EGAVDS_EVENT_TYPE_CAPTURE_DEVICE_READY:
                    // The ready value completes a waiting driver update before the refresh is
                    // queued.
                    _captureDeviceReadyTcs.TrySetResult(data.boolValue);
                    QueueNativeCaptureRefresh(ready: data.boolValue);
                    break;
                case EGAVDS_EVENT_TYPE.EGAVDS_EVENT_TYPE_CAPTURE_VIDEO_SCALER_CHANGED:
                    QueueNativeCaptureRefresh();
                    break;
                case EGAVDS_EVENT_TYPE.EGAVDS_EVENT_TYPE_CAPTURE_VRR_STATUS_CHANGED:
                    SetVrrStatus(data.boolValue);
                    break;
                case EGAVDS_EVENT_TYPE.EGAVDS_EVENT_TYPE_CAPTURE_VRR_FRAMERATE_CHANGED:
                    // The frame rate arrives as a 64-bit integer and is narrowed to int.
                    _vrrStatus.AddFramerate((int)data.int64Value);
                    break;
                case EGAVDS_EVENT_TYPE.EGAVDS_EVENT_TYPE_CAPTURE_DEVICE_ABSENT:
                    // Absent and reappeared events are only logged; state changes are left to the
                    // device-ready event.
                    _log.LogInformation("EGAVDS reports {Name} absent for an operation in progress", Info.Name);
                    break;
                case EGAVDS_EVENT_TYPE.EGAVDS_EVENT_TYPE_CAPTURE_DEVICE_REAPPEARED:
                    _log.LogInformation("EGAVDS reports {Name} back on the bus; waiting for it to be ready", Info.Name);
                    break;
            }
        }

        private void SetVrrStatus(bool isVrr)
        {
            // Logs only when the tracker reports a real change.
            if (_vrrStatus.SetVrr(isVrr))
            {
                _log.LogInformation("{Name}: input VRR {State}", Info.Name, isVrr ? "on" : "off");
            }
        }

        private void OnVrrStatusChanged(object? sender, EventArgs e)
        {
            // Re-raises the tracker's change with this model as sender.
            VrrStatusChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Merges refresh requests. Each call sets one flag: state wins over ready, ready over
        /// scaler. If a loop is already running the flag is picked up by it; otherwise one loop is
        /// started on a worker.
        /// </summary>
        private void QueueNativeCaptureRefresh(bool? ready = null, bool refreshState = false)
        {
            lock (_nativeRefreshLock)
            {
                if (refreshState)
                    _pendingDeviceStateRefresh = true;
                else if (ready is not null)
                    _pendingNativeReady = ready;
                else
                    _pendingScalerRefresh = true;

                if (_nativeRefreshQueued)
                    return;

                _nativeRefreshQueued = true;
            }

            // The loop takes and clears all flags under the lock, and exits by clearing
            // _nativeRefreshQueued under the same lock, so a request made meanwhile either lands
            // in this loop or starts a new one.
            _ = _task.Run(async () =>
            {
                while (true)
                {
                    bool? pendingReady;
                    bool pendingState;
                    bool refreshScaler;

                    lock (_nativeRefreshLock)
                    {
                        if (_pendingNativeReady is null && !_pendingScalerRefresh && !_pendingDeviceStateRefresh)
                        {
                            _nativeRefreshQueued = false;
                            break;
                        }

                        pendingReady = _pendingNativeReady;
                        refreshScaler = _pendingScalerRefresh;
                        pendingState = _pendingDeviceStateRefresh;

                        _pendingNativeReady = null;
                        _pendingScalerRefresh = false;
                        _pendingDeviceStateRefresh = false;
                    }

                    try
                    {
                        // A ready event or a scaler change goes through RefreshNativeCaptureAsync.
                        if (pendingReady is not null || refreshScaler)
                        {
                            await RefreshNativeCaptureAsync(pendingReady);
                        }

                        // Whenever a ready value was taken the separate state refresh is skipped:
                        // a successful ready=true refresh ends with its own state refresh, and
                        // after ready=false nothing can be read. Example: ready=true and state
                        // both pending run one RefreshNativeCaptureAsync(true) and nothing else.
                        if (pendingState && pendingReady is null)
                        {
                            await RefreshDeviceStateAsync();
                        }
                    }
                    catch (Exception e)
                    {
                        // Failures are logged and the loop goes on, so later requests still run.
                        _log.LogWarning(e, "Refreshing native capture configuration for {Name} failed", Info.Name);
                    }
                }
            });
        }

        /// <summary>
        /// Three paths chosen by ready: false marks the device unavailable; true re-reads the
        /// current native device, Info and capabilities and then device state; null only re-reads
        /// the scaler flag. The true and null paths end by raising CaptureConfigurationChanged on
        /// the dispatcher, except when they return early on reconnecting, failure or an unchanged
        /// scaler.
        /// </summary>
        internal async Task RefreshNativeCaptureAsync(bool? ready)
        {
            // Checked before taking the lifecycle mutex, because Dispose disposes that mutex, and
            // again after, since disposal can happen during the wait.
            if (_isDisposed)
                return;

            using var lifecycleGuard = await LockGuard.LockAsync(_lifecycleMutex).ConfigureAwait(false);
            if (_isDisposed || Handle is null)
                return;

            if (ready == false)
            {
                await SetNativeCaptureUnavailableAsync().ConfigureAwait(false);
                return;
            }

            if (ready == true)
            {
                var outcome = await ExecuteOnDeviceAsync(handle =>
                {
                    var result = _deviceSupport.GetCurrentCaptureDeviceInfo(handle, out var currentDevice);
                    using (currentDevice)
                    {
                        if (result == EGAVDSResult.EGAVDS_ErrReconnecting)
                        {
                            // The device is being rebound; its handle is not usable yet.
                            return NativeRefreshOutcome.Reconnecting;
                        }

                        // The device path must be non-empty because it becomes Info.Id below.
                        if (_isDisposed ||
                            !result.IsSuccess() ||
                            currentDevice is null ||
                            string.IsNullOrWhiteSpace(currentDevice.devicePath))
                        {
                            return NativeRefreshOutcome.Failed;
                        }

                        // Info takes the native data and the current device path, which can differ
                        // after a rebind.
                        Info = Info.WithNativeInfo(currentDevice) with { Id = currentDevice.devicePath };
                    }

                    // Re-read capabilities so the model matches the device before settings are reapplied.
                    return InitializeDeviceCapabilities(handle)
                        ? NativeRefreshOutcome.Refreshed
                        : NativeRefreshOutcome.Failed;
                }).ConfigureAwait(false);

                // Disposal during the device call stops here before any state is published.
                if (_isDisposed)
                    return;

                if (outcome == NativeRefreshOutcome.Reconnecting)
                {
                    _log.LogInformation("Not refreshing {Name} yet: the device is being rebound", Info.Name);
                    return;
                }

                if (outcome != NativeRefreshOutcome.Refreshed)
                {
                    await SetNativeCaptureUnavailableAsync().ConfigureAwait(false);
                    return;
                }

                // Recovery: clears the error, marks the connection reconnected, and recomputes bus
                // warnings and status on the dispatcher before reading signal state.
                _hasInitializationError = false;
                Connection.MarkReconnected();
                await _dispatcherQueue.EnqueueAsync(() =>
                {
                    CheckDeviceStatus();
                    RaiseStatusChanged();
                }, DispatcherQueuePriority.Normal);

                await RefreshDeviceStateAsync().ConfigureAwait(false);
            }
            else
            {
                // Scaler-only path: skipped while updating, disconnected, uninitialized, or while
                // polling is paused for another app.
                if (!CanReadDeviceState)
                    return;

                var videoScalerEnabled = await ExecuteOnDeviceAsync(handle =>
                {
                    return _deviceSupport.GetVideoScalerEnabled(handle, out var enabled).IsSuccess()
                        ? enabled
                        : (bool?)null;
                }).ConfigureAwait(false);

                // Nothing changes when the read failed or the value is the same, so no
                // configuration event is raised.
                if (_isDisposed || videoScalerEnabled is null || Capabilities.IsVideoScalerEnabled == videoScalerEnabled.Value)
                    return;

                Capabilities = Capabilities with { IsVideoScalerEnabled = videoScalerEnabled.Value };
            }

            if (!_isDisposed)
            {
                await _dispatcherQueue.EnqueueAsync(() => CaptureConfigurationChanged?.Invoke(this, EventArgs.Empty));
            }
        }

        private Task SetNativeCaptureUnavailableAsync()
        {
            // Sets the error flag and disconnects synchronously, then recomputes status on the
            // dispatcher; the returned task completes when that has run.
            _log.LogWarning("Native capture device {Name} is unavailable", Info.Name);
            // Clear connection state synchronously; callers check `Connection.IsConnected` immediately afterwards.
            _hasInitializationError = true;
            Connection.Update(false);
            return _dispatcherQueue.EnqueueAsync(RaiseStatusChanged);
        }

        /// <summary>Tries to recover native capture by rebinding the device and refreshing its state. Initializes the device if it has no handle yet. Camera devices are not handled.</summary>
        public async Task<bool> TryRecoverNativeCaptureAsync()
        {
            // With no handle it falls back to a full InitializeAsync; with a handle it asks EGAVDS
            // to rebind even when disconnected, then runs a ready=true refresh. The result is
            // whether the device ended up initialized and connected.
            if (IsCameraDevice || _isDisposed)
                return false;

            var handle = Handle;
            if (handle is null)
            {
                await InitializeAsync().ConfigureAwait(false);
                return IsInitialized && Connection.IsConnected;
            }

            if (!await TryExchangeNativeTransportAsync(handle, allowDisconnected: true).ConfigureAwait(false))
                return false;

            await RefreshNativeCaptureAsync(true).ConfigureAwait(false);
            return IsInitialized && Connection.IsConnected;
        }

        /// <summary>Requests a rebind of the connected capture device. Returns false for camera devices, a missing handle or a disconnected device.</summary>
        public Task<bool> TryExchangeNativeTransportAsync()
        {
            // Reads Handle once so the null check and the call use the same handle.
            var handle = Handle;
            return handle is null
                ? Task.FromResult(false)
                : TryExchangeNativeTransportAsync(handle, allowDisconnected: false);
        }

        private async Task<bool> TryExchangeNativeTransportAsync(EGAVDS_DEVICE_HANDLE handle, bool allowDisconnected)
        {
            // allowDisconnected lets recovery rebind a device already marked disconnected. Success
            // only means the rebind request was accepted; device state is refreshed afterwards by
            // events or by the caller.
            if (IsCameraDevice)
                return false;

            if (!allowDisconnected && !Connection.IsConnected)
            {
                _log.LogInformation("Not exchanging the native transport for {Name}: the device is disconnected", Info.Name);
                return false;
            }

            // The native rebind call blocks, so it runs on a worker.
            var result = await _task.Run(() => _deviceSupport.RebindDevice(handle)).ConfigureAwait(false);
            if (result.IsSuccess())
            {
                _log.LogInformation("Requested a native transport exchange for {Name}", Info.Name);
                return true;
            }

            _log.LogWarning("Could not exchange the native transport for {Name}: {Result}", Info.Name, result);
            return false;
        }

        private void UpdateNativePollingForExclusiveUse()
        {
            // Pauses EGAVDS polling while another app may be using a generic capture device, and
            // resumes it otherwise.
            if (IsCameraDevice || Handle is not { } handle)
                return;

            // Only UVCCtrl devices pause polling while another app uses them.
            if (Info.DeviceType != EGAVDS_OBVOTO_DEVICE_TYPE.EGAVDS_OBVOTO_DEVICE_TYPE_GENERIC)
                return;

            // The target value is read before the worker starts, so the worker applies the value
            // from the time of the change.
            var shouldPause = IsPotentiallyInUseByOtherApp;
            _ = _task.Run(() =>
            {
                // Skips the native call when polling is already in the requested state.
                if (_deviceSupport.IsPollingPaused(handle) == shouldPause)
                    return;

                var result = _deviceSupport.SetPollingPaused(handle, shouldPause);
                if (result.IsSuccess())
                {
                    _log.LogInformation("{Action} EGAVDS polling for {Name} (exclusive external use)", shouldPause ? "Paused" : "Resumed", Info.Name);
                }
                else
                {
                    _log.LogWarning("Could not {Action} EGAVDS polling for {Name}: {Result}", shouldPause ? "pause" : "resume", Info.Name, result);
                }
            });
        }

        /// <summary>
        /// Delayed bus warning waiting on a one-shot dispatcher timer. Version is mutable so a
        /// repeat CheckDeviceStatus for the same issue can take over the running timer instead of
        /// restarting it.
        /// </summary>
        private sealed class PendingBusNotification(BusConnectionIssue issue, string deviceId, IDispatcherQueueTimerWrapper timer)
        {
            public BusConnectionIssue Issue { get; } = issue;
            public string DeviceId { get; } = deviceId;
            public IDispatcherQueueTimerWrapper Timer { get; } = timer;
            public int Version { get; set; }
        }

        /// <summary>
        /// Result of the ready=true device call in RefreshNativeCaptureAsync; Reconnecting leaves
        /// state untouched while Failed marks the device unavailable.
        /// </summary>
        private enum NativeRefreshOutcome
        {
            Failed,
            Refreshed,
            Reconnecting
        }

        /// <summary>
        /// Thrown inside the device mutex when no handle is open; ExecuteOnDeviceCoreAsync catches
        /// it and logs at debug level only.
        /// </summary>
        private sealed class DeviceHandleNotOpenException(string message) : Exception(message);

        public event EventHandler<VideoDeviceStatus>? StatusChanged;
        /// <summary>
        /// Replaced wholesale by the capability readers and reset to None whenever device access is
        /// released.
        /// </summary>
        public VideoDeviceCapabilities Capabilities { get; private set; } = VideoDeviceCapabilities.None;
        public event EventHandler? BusyStateChanged;
        public event EventHandler? ColdBootPendingChanged;
        public event EventHandler? SignalStatusChanged;
        public event EventHandler? VrrStatusChanged;
        public event EventHandler? OutputStatusChanged;
        public event EventHandler? IsPotentiallyInUseByOtherAppChanged;
        public event EventHandler<CameraPropertyChangedEventArgs>? CameraPropertyChanged;
        /// <summary>
        /// Filled from the firmware interface when capabilities are read and sent with tracking
        /// events.
        /// </summary>
        public string ObvotoFirmwareVersionString { get; set; } = string.Empty;

        public VideoDeviceModel(
            Device device,
            EGAVDS_DEVICE_INFO? deviceInfo,
            IDriverUpdateModel driverUpdateModel,
            IFirmwareUpdateModel firmwareUpdateModel,
            VideoDeviceModelServices services)
        {
            // Copies services, subscribes to asset-manifest and VRR changes (both removed in
            // Dispose) and builds Info; no device handle is opened here.
            _task = services.TaskWrapper;
            _deviceSupport = services.DeviceSupport;
            _deviceUpdateManager = services.DeviceUpdateManager;
            _driverDefinitionLogFactory = services.DriverDefinitionLogFactory;
            _trustedInstallerExecutorFactory = services.TrustedInstallerExecutorFactory;
            _assetService = services.AssetService;
            _settings = services.Settings;
            _log = services.Log;
            _cameraEventStats = new(_log, () => Info?.Name, TimeProvider.System);
            _vrrStatus.Changed += OnVrrStatusChanged;
            _driverUpdateLog = services.DriverUpdateLog;
            _eventtrackerService = services.EventTracker;
            _notifications = services.Notifications;
            _dispatcherQueue = services.Dispatcher;

            _assetService.ManifestApplied += OnManifestApplied;

            Connection = new DeviceConnection(_log);

            DriverUpdates = driverUpdateModel;
            FirmwareUpdates = firmwareUpdateModel;

            if (deviceInfo is not null)
            {
                Info = VideoDeviceInfo.Create(device, deviceInfo);
            }
            else
            {
                // Without supplied native info it is looked up by device id; a failed lookup
                // builds Info from the device alone.
                var result = _deviceSupport.GetDeviceInfo(device.Id, out var eventDeviceInfo);
                using (eventDeviceInfo)
                    Info = VideoDeviceInfo.Create(device, result.IsSuccess() ? eventDeviceInfo : null);
            }
            // IsCamLink is derived from the device type once Info is built.
            Info = Info with { IsCamLink = Info.DeviceType.IsCamLink() };

            _log.LogInformation("Created video device: {Name} ({DeviceType}, PID {ProductId}, Serial {SerialNumber})",
                Info.Name, Info.DeviceType, Info.ProductId, Info.SerialNumber);
        }

        /// <summary>
        /// An immutable record replaced with `with` copies on moves and native refreshes.
        /// </summary>
        public VideoDeviceInfo Info { get; private set; }

        /// <summary>
        /// Adopt a device that re-enumerated at a new path.
        /// </summary>
        internal void UpdateDevice(Device device, EGAVDS_DEVICE_INFO? deviceInfo)
        {
            // Only the path and parent match id change; the open handle and the other state stay,
            // and native info is merged in when given.
            _log.LogInformation("{Name} moved from '{PreviousId}' to '{Id}'", Info.Name, Info.Id, device.Id);
            Info = Info.WithNativeInfo(deviceInfo) with { Id = device.Id, ParentMatchId = device.ParentMatchId };
        }

        /// <summary>
        /// Cleared inside the device mutex before the handle is closed, so calls queued behind the
        /// close find null.
        /// </summary>
        internal EGAVDS_DEVICE_HANDLE? Handle { get; private set; }
        internal CAMERA_DEVICE_HANDLE? CameraHandle { get; private set; }
        public bool IsCameraDevice => Info.IsCameraDevice;
        public bool IsSharedModeSupported => IsCameraDevice;
        internal FIRMWARE_UPDATE_HANDLE? FirmwareUpdateHandle { get; private set; }
        public IAudioDeviceModel? MatchingAudioDevice { get; private set; }
        public VideoDeviceStatus Status { get; private set; }
        /// <summary>
        /// Relies on the order of VideoDeviceStatus values: every status ranked at or above
        /// Initialized counts as initialized.
        /// </summary>
        public bool IsInitialized => Status >= VideoDeviceStatus.Initialized;
        /// <summary>
        /// Busy covers firmware and driver updates as well as EDID and scaler reconfiguration;
        /// changes are announced through RaiseBusyStateChanged.
        /// </summary>
        public bool IsBusy => IsUpdatingDevice || _isReconfiguringDevice;
        /// <summary>
        /// GetCurrentStatus reports UpdatingFirmware for driver updates too, so this is also true
        /// during a driver install.
        /// </summary>
        public bool IsUpdatingFirmware => Status == VideoDeviceStatus.UpdatingFirmware;
        internal bool IsUpdatingDevice => _isUpdatingFirmware || _isUpdatingDriver;
        /// <summary>
        /// Gate for background state reads: requires an initialized, connected, not-updating device
        /// and, for a generic device, no possible use by another app.
        /// </summary>
        internal bool CanReadDeviceState => IsInitialized && !IsUpdatingDevice && Connection.IsConnected && ShouldPollDeviceValues(Info.DeviceType, IsPotentiallyInUseByOtherApp);

        /// <summary>
        /// Whether device values may be polled: not for a UVCCtrl device while another app may be using it.
        /// </summary>
        internal static bool ShouldPollDeviceValues(EGAVDS_OBVOTO_DEVICE_TYPE deviceType, bool isPotentiallyInUseByOtherApp)
        {
            // Example: a generic device in use elsewhere gives false; the same device not in use,
            // or any other type in use, gives true.
            return deviceType is not EGAVDS_OBVOTO_DEVICE_TYPE.EGAVDS_OBVOTO_DEVICE_TYPE_GENERIC || !isPotentiallyInUseByOtherApp;
        }
        public DeviceConnection Connection { get; }
        public InputSignalStatusModel SignalStatus { get; private set; }
        public VrrStatusModel VrrStatus => _vrrStatus.Status;
        public OutputSignalStatusModel OutputStatus { get; private set; }
        public IFirmwareUpdateModel FirmwareUpdates { get; }
        public IDriverUpdateModel? DriverUpdates { get; }

        /// <summary>
        /// Whether another process may be using the device.
        /// Changing it updates EGAVDS polling for the device.
        /// </summary>
        public bool IsPotentiallyInUseByOtherApp
        {
            get => _isPotentiallyInUseByOtherApp;
            set
            {
                // A change updates native polling before listeners hear of it.
                if (value != _isPotentiallyInUseByOtherApp)
                {
                    _isPotentiallyInUseByOtherApp = value;
                    UpdateNativePollingForExclusiveUse();
                    IsPotentiallyInUseByOtherAppChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        public async Task<VideoDeviceStatus> InitializeAsync()
        {
            // Opens the camera or capture handle under the lifecycle mutex, reads capabilities,
            // sets up update operations, applies the tonemapping and EDID startup steps, reads
            // signal state and raises status. Any exception marks an initialization error and
            // releases everything, including update models. An already initialized, disposed or
            // firmware-updating device returns its current status untouched.
            if (_isDisposed)
                return Status;

            using var lifecycleGuard = await LockGuard.LockAsync(_lifecycleMutex).ConfigureAwait(false);

            if (IsInitialized)
                return Status;

            if (_isUpdatingFirmware)
            {
                _log.LogDebug("{Name}: not initializing while a firmware update is running", Info.Name);
                return Status;
            }

            try
            {
                _log.LogDebug("Initializing {Name} (Id: '{DeviceId}', ParentMatchId: '{ParentMatchId}')",
                    Info.Name, Info.Id, Info.ParentMatchId);

                // Measures from before the open, so the tracked time includes opening and all
                // setup.
                var trackingStopwatch = new Stopwatch();
                trackingStopwatch.Start();

                EGAVDSResult openResult;
                if (IsCameraDevice)
                {
                    // A fresh ready source per session, made before the open so a ready event for
                    // the new handle completes it.
                    _cameraDeviceReadyTcs = new TaskCompletionSource(TaskCreationOptions.RunContinuationsAsynchronously);
                    var result = await Camera_OpenHandleAsync().ConfigureAwait(false);
                    openResult = result.Item1;
                    CameraHandle = result.Item2;
                }
                else
                {
                    var result = await OpenHandleAsync().ConfigureAwait(false);
                    openResult = result.Item1;
                    Handle = result.Item2;
                }

                // In demo mode a failed open is covered by a fake firmware operation and a forced
                // signal instead of an error.
                if (_settings.Get<bool>(Settings.IsDemoModeEnabled) &&
                    !openResult.IsSuccess())
                {
                    _log.LogWarning("Opening device failed, fallback to fake implementation");

                    // set the device to "ready" status even if it cannot be opened
                    await FirmwareUpdates.InitializeAsync(
                            new VideoDeviceFirmwareUpdateOperationFake(Info.Name, Info.Id))
                        .ConfigureAwait(false);
                    SignalStatus = SignalStatus with { HasSignal = true };
                    RaiseStatusChanged();
                }
                else
                {
                    if (!openResult.IsSuccess())
                    {
                        // Sent to the catch below, which marks the error and uninitializes.
                        throw new InvalidOperationException("Opening device failed");
                    }

                    _log.LogDebug("Device handle of {Name} opened successfully", Info.Name);

                    if (IsCameraDevice)
                    {
                        // Capabilities are read inside the device mutex so no other camera call
                        // runs at the same time.
                        await ExecuteOnDeviceAsync(Camera_InitializeDeviceCapabilities,
                            callerMemberName: nameof(InitializeAsync)).ConfigureAwait(false);

                        // Wait for the device-ready signal before the UI reads camera capabilities; proceed with a warning on timeout.
                        if (!await WaitForCameraDeviceReadyAsync(TimeSpan.FromSeconds(12)).ConfigureAwait(false))
                        {
                            _log.LogWarning("{Name}: timed out waiting for camera device-support readiness; proceeding anyway", Info.Name);
                        }
                        await EvaluateUnsavedCameraSettingsAsync().ConfigureAwait(false);
                    }
                    else
                    {
                        // Sync call, but inside ExecuteOnDeviceAsync so device access stays serialized.
                        await ExecuteOnDeviceAsync(InitializeDeviceCapabilities,
                            callerMemberName: nameof(InitializeAsync)).ConfigureAwait(false);
                    }

                    // SupportsDriverUpdates is set only for capture devices on the PCI bus, so
                    // cameras and other buses get no driver update operation.
                    if (Capabilities.SupportsDriverUpdates && DriverUpdates is not null)
                    {
                        await DriverUpdates.InitializeAsync(
                            new VideoDeviceDriverUpdateOperation(
                                this,
                                _deviceSupport,
                                _deviceUpdateManager,
                                _driverDefinitionLogFactory,
                                _trustedInstallerExecutorFactory,
                                _task,
                                _driverUpdateLog)).ConfigureAwait(false);
                    }

                    await FirmwareUpdates.InitializeAsync(
                        new VideoDeviceFirmwareUpdateOperation(this, _deviceSupport, _task)).ConfigureAwait(false);

                    // Disable hardware tonemapping on startup
                    await DisableHardwareTonemappingOnStartupAsync().ConfigureAwait(false);

                    // Recomputes bus-connection warnings from the capabilities just read, then the
                    // cold-boot reminder from settings.
                    CheckDeviceStatus();
                    UpdateColdBootNotification();
                    await ReapplyCurrentManagedEDIDIfNeededAsync().ConfigureAwait(false);

                    if (IsCameraDevice)
                    {
                        // Cameras have no capture signal; report one once the camera session is initialized.
                        SetSignalStatus(SignalStatus with { HasSignal = true });
                    }
                    else
                    {
                        // A failed signal read keeps the previous signal state.
                        var signalStatus = await GetSignalStatusFromDeviceAsync().ConfigureAwait(false);
                        if (signalStatus is { } updatedSignalStatus)
                        {
                            SetSignalStatus(updatedSignalStatus);
                        }
                    }

                    RaiseStatusChanged();

                    // Tracking reads several device values, each through the device mutex.
                    await TrackVideoDeviceInitializedEventAsync(trackingStopwatch.ElapsedMilliseconds).ConfigureAwait(false);
                }

                _log.LogInformation("Initialization of {Name} succeeded", Info.Name);
            }
            catch (Exception e)
            {
                _log.LogError(e, "Failed to initialize");
                _hasInitializationError = true;

                // Releases whatever was opened, including update models, so a failed start leaves
                // no handle behind.
                await UninitializeCoreAsync(uninitializeUpdateModels: true).ConfigureAwait(false);
            }

            return Status;
        }

        public async Task UninitializeAsync()
        {
            // Returns at once after Dispose; otherwise waits for the lifecycle mutex so it cannot
            // overlap an initialization or native refresh.
            if (_isDisposed)
                return;

            using var lifecycleGuard = await LockGuard.LockAsync(_lifecycleMutex).ConfigureAwait(false);
            await UninitializeCoreAsync(uninitializeUpdateModels: true).ConfigureAwait(false);
        }

        private async Task UninitializeCoreAsync(bool uninitializeUpdateModels)
        {
            // Releases handles, closes this device's notifications, then recomputes status; update
            // models are released only when asked.
            if (_isDisposed)
                return;

            _log.LogDebug("Uninitializing {Name} (Id: '{DeviceId}', ParentMatchId: '{ParentMatchId}')",
                Info.Name, Info.Id, Info.ParentMatchId);

            await ReleaseDeviceAccessAsync(uninitializeUpdateModels).ConfigureAwait(false);
            CloseOwnedDeviceNotifications();

            RaiseStatusChanged();

            _log.LogInformation("Uninitialization of {Name} succeeded", Info.Name);
        }

        internal async Task BeginDriverUpdateAsync(CancellationToken cancellationToken)
        {
            // A second call during a running install returns without declaring again.
            if (_isUpdatingDriver)
                return;

            _log.LogInformation("{Name} is starting driver update", Info.Name);

            // Capture devices declare the driver update to EGAVDS so the handle stays valid while the device re-enumerates.
            if (!IsCameraDevice && Handle is { } driverUpdateHandle)
            {
                ArmCaptureDeviceReady();
                var result = await _task.Run(() => _deviceSupport.BeginDeviceOperation(
                    driverUpdateHandle,
                    (int)_driverUpdateReenumerationWindow.TotalMilliseconds)).ConfigureAwait(false);
                _isDeviceOperationDeclared = result.IsSuccess();

                if (!_isDeviceOperationDeclared)
                {
                    _log.LogWarning("{Name}: EGAVDS did not accept the driver install declaration", Info.Name);
                }
            }

            // The busy flag is set before cancellation is checked, so a cancelled start leaves it
            // set.
            var wasBusy = IsBusy;
            _isUpdatingDriver = true;
            RaiseBusyStateChanged(wasBusy);
            RaiseStatusChanged();
            // Without a declared operation the device access is released for the duration of the update.
            if (!_isDeviceOperationDeclared)
            {
                // Without an accepted declaration the handles are closed now while update models
                // stay initialized.
                await ReleaseDeviceAccessAsync(uninitializeUpdateModels: false).ConfigureAwait(false);
            }
            cancellationToken.ThrowIfCancellationRequested();
        }

        internal async Task<UpdateFinishResult> CompleteDriverUpdateAsync(UpdateFinishResult installerResult, CancellationToken cancellationToken)
        {
            try
            {
                // A restart-required result closes the declared window and releases device access
                // without waiting for the device.
                if (installerResult == UpdateFinishResult.SucceededWithRestartRequired)
                {
                    _log.LogInformation("{Name} needs a restart after the driver update; releasing it now", Info.Name);
                    await CloseDriverUpdateOperationWindowAsync().ConfigureAwait(false);
                    _hasInitializationError = false;
                    await ReleaseDeviceAccessAsync(uninitializeUpdateModels: false).ConfigureAwait(false);
                    return installerResult;
                }

                // A device that does not come back turns the result into
                // SucceededWithRestartRequired and clears the error flag.
                if (!await EndDriverUpdateOperationAsync(cancellationToken).ConfigureAwait(false))
                {
                    _log.LogWarning("{Name} did not come back after driver update - restart required", Info.Name);

                    _hasInitializationError = false;
                    return UpdateFinishResult.SucceededWithRestartRequired;
                }

                _log.LogInformation("{Name} is available after driver update", Info.Name);

                // The ready=true refresh rebuilds Info, capabilities and signal state after the
                // install.
                await RefreshNativeCaptureAsync(true).ConfigureAwait(false);
                return installerResult;
            }
            finally
            {
                // The busy flag is cleared on every path, including exceptions.
                var wasBusy = IsBusy;
                _isUpdatingDriver = false;
                RaiseBusyStateChanged(wasBusy);
                RaiseStatusChanged();
            }
        }

        private async Task<bool> CloseDriverUpdateOperationWindowAsync()
        {
            // Ends the declared operation once: the flag is cleared before the native call, so a
            // second call returns false. Returns true only when a declared window was open and a
            // handle exists.
            if (!_isDeviceOperationDeclared || Handle is not { } driverUpdateHandle)
                return false;

            _isDeviceOperationDeclared = false;
            await _task.Run(() => _deviceSupport.EndDeviceOperation(driverUpdateHandle)).ConfigureAwait(false);
            return true;
        }

        private async Task<bool> EndDriverUpdateOperationAsync(CancellationToken cancellationToken)
        {
            // With a declared window it waits up to two minutes for a device-ready event reporting
            // true, then for the audio endpoint; without one it waits for the connection and the
            // audio endpoint and reports whether the device is connected.
            if (await CloseDriverUpdateOperationWindowAsync().ConfigureAwait(false))
            {
                // A timeout or a ready event reporting false counts as the device not coming back.
                if (!await WaitForCaptureDeviceReadyAsync(_driverUpdateReenumerationWindow, cancellationToken).ConfigureAwait(false))
                    return false;

                await WaitForAudioDeviceAsync("driver update", cancellationToken: cancellationToken).ConfigureAwait(false);
                return true;
            }

            // No declared operation: wait for the device to reconnect.
            await Connection.WaitForConnectionAsync(cancellationToken).ConfigureAwait(false);
            await WaitForAudioDeviceAsync("driver update", cancellationToken: cancellationToken).ConfigureAwait(false);
            return Connection.IsConnected;
        }

        internal async Task CleanupDriverUpdateAsync()
        {
            // Restores state after an interrupted install: ends a still-declared operation within
            // 140 seconds, refreshes a connected device, logs any failure and clears the busy flag
            // in finally.
            try
            {
                if (_isDeviceOperationDeclared)
                {
                    // Bounded so cleanup always finishes and the busy flag is cleared.
                    using var cleanupCts = new CancellationTokenSource(_driverUpdateReenumerationWindow + _audioDeviceReturnTimeout);
                    await EndDriverUpdateOperationAsync(cleanupCts.Token).ConfigureAwait(false);
                }

                // A device that is not connected is left for later events to refresh.
                if (Connection.IsConnected)
                {
                    await RefreshNativeCaptureAsync(true).ConfigureAwait(false);
                }
            }
            catch (Exception e)
            {
                _log.LogWarning(e, "Failed to restore device state after interrupted driver update");
            }
            finally
            {
                var wasBusy = IsBusy;
                _isUpdatingDriver = false;
                RaiseBusyStateChanged(wasBusy);
                RaiseStatusChanged();
            }
        }

        private async Task ReleaseDeviceAccessAsync(bool uninitializeUpdateModels)
        {
            // Update models are released only on full uninitialization; driver-update paths keep
            // them.
            if (uninitializeUpdateModels)
            {
                FirmwareUpdates.Uninitialize();
                DriverUpdates?.Uninitialize();
            }

            try
            {
                if (FirmwareUpdateHandle is not null)
                {
                    // Drop the reference; closing the device handle tears it down.
                    FirmwareUpdateHandle = null;
                }

                // The tonemapping preference is written while the handle is still open, then the
                // handle is closed inside the device mutex with the 3 second bound.
                if (Handle is not null)
                {
                    await ApplyHardwareTonemappingPreferenceOnUninitializeAsync().ConfigureAwait(false);

                    // Clear `Handle` before closing so no other call uses the closed handle.
                    await ExecuteOnDeviceAsync(handle =>
                    {
                        Handle = null;
                        try
                        {
                            _deviceSupport.CloseDevice(handle);
                        }
                        finally
                        {
                            handle.Dispose();
                        }
                        return true;
                    }, timeout: _uninitalizeTimeout).ConfigureAwait(false);
                }

                // Camera branch: the cached capability, one-time-auto and auto-lock answers belong
                // to this handle and are cleared with it.
                if (CameraHandle is not null)
                {
                    await ExecuteOnDeviceAsync(cHandle =>
                    {
                        // Same pattern as the capture branch above; cached camera answers go with the handle.
                        CameraHandle = null;
                        _cameraCapabilities = null;
                        _cameraOneTimeAutoFlags = null;
                        _autoLockSupport.Clear();
                        try
                        {
                            _deviceSupport.Camera_CloseDevice(cHandle);
                        }
                        finally
                        {
                            cHandle.Dispose();
                        }
                        return true;
                    }, timeout: _uninitalizeTimeout).ConfigureAwait(false);
                    // Raised after the device mutex is released.
                    ClearUnsavedCameraSettings();
                }
            }
            catch (Exception e)
            {
                _log.LogWarning(e, "Error during uninitialization");
            }

            // Reset even when closing failed, so no capability outlives the handle.
            Capabilities = VideoDeviceCapabilities.None;
        }

        public async Task UpdateFirmwareUpdateStatusAsync(bool isUpdatingFirmware, CancellationToken cancellationToken)
        {
            // A repeat of the current value does nothing.
            if (isUpdatingFirmware == _isUpdatingFirmware)
                return;

            // Starting only sets the busy flag; the device handle is left as it is.
            if (isUpdatingFirmware)
            {
                _log.LogInformation("{Name} is starting firmware update", Info.Name);

                var wasBusy = IsBusy;
                _isUpdatingFirmware = true;
                RaiseBusyStateChanged(wasBusy);
                RaiseStatusChanged();
                return;
            }

            try
            {
                _log.LogInformation("{Name} finished firmware update; EGAVDS reports it ready", Info.Name);

                // Camera devices have no audio endpoint to wait for.
                if (!IsCameraDevice)
                    await WaitForAudioDeviceAsync("firmware update", _audioDeviceReturnTimeout, cancellationToken).ConfigureAwait(false);
            }
            finally
            {
                var wasBusy = IsBusy;
                _isUpdatingFirmware = false;
                RaiseBusyStateChanged(wasBusy);
                RaiseStatusChanged();
            }
        }

        /// <summary>Base firmware version last reported by the device, or null if none was reported yet.</summary>
        internal NativeFirmwareVersion? ReportedBaseVersion => _reportedBaseVersion;

        /// <summary>
        /// Persist that a Base firmware flash needs a cold boot, keyed by the version the device had before the flash.
        /// </summary>
        internal async Task SetColdBootPendingAsync(Version flashedVersion, NativeFirmwareVersion? preFlashVersion)
        {
            // Without a valid pre-flash version nothing is stored, because clearing the reminder
            // later compares against it.
            if (preFlashVersion is not { IsValid: true } pending)
            {
                _log.LogWarning("Base firmware {Version} flashed on {Name} without pre-flash version identity; not persisting a cold-boot reminder", flashedVersion, Info.Name);
                return;
            }
            // Stored as text under the device's settings key so it is kept across restarts.
            _settings.Set(Settings.PendingColdBootFirmwareVersion.WithScope(Info.SettingsKey), pending.ToString());

            // Notification update and change event run on the dispatcher.
            await _dispatcherQueue.EnqueueAsync(() =>
            {
                UpdateColdBootNotification();
                ColdBootPendingChanged?.Invoke(this, EventArgs.Empty);
            });
        }

        /// <summary>True while a Base firmware flash waits for the device to be unplugged and plugged in again.</summary>
        public bool IsColdBootPending => GetPendingColdBoot() is not null;

        public async Task DismissColdBootPendingAsync()
        {
            // Without a pending reminder nothing is reset or raised.
            if (!IsColdBootPending)
                return;

            _log.LogInformation("Cold-boot reminder for {Name} was dismissed by the user", Info.Name);
            _settings.Reset(Settings.PendingColdBootFirmwareVersion.WithScope(Info.SettingsKey));

            await _dispatcherQueue.EnqueueAsync(() =>
            {
                UpdateColdBootNotification();
                ColdBootPendingChanged?.Invoke(this, EventArgs.Empty);
            });
        }

        internal bool IsPendingColdBootUpdate(FirmwareType type)
        {
            // Only Base firmware carries the cold-boot rule.
            return type == FirmwareType.Base && IsColdBootPending;
        }

        /// <summary>
        /// Clears the pending cold-boot reminder once the device reports a valid version of the same format
        /// that differs from the pre-flash version. Any doubt leaves the reminder in place.
        /// </summary>
        internal async Task RefreshColdBootPendingAsync(NativeFirmwareVersion? reportedBaseVersion)
        {
            // Example: pending format F number 100. A reported F 100 keeps the reminder, F 101
            // clears it, and a different format or an invalid report keeps it.
            _reportedBaseVersion = reportedBaseVersion;
            if (GetPendingColdBoot() is not { } pending)
                return;

            if (reportedBaseVersion is not { IsValid: true } installedVersion)
            {
                _log.LogWarning("Cannot check pending Base firmware for {Name}: reported version {Version} is unavailable or invalid", Info.Name, reportedBaseVersion);
                return;
            }

            if (installedVersion.Format != pending.Format || installedVersion.Number == pending.Number)
                return;

            await _dispatcherQueue.EnqueueAsync(() =>
            {
                var setting = Settings.PendingColdBootFirmwareVersion.WithScope(Info.SettingsKey);
                // Re-reads the setting on the dispatcher and stops if it changed since, so a
                // reminder stored by a newer flash is not removed.
                if (GetPendingColdBoot() is not { } current || current != pending)
                    return;

                _settings.Reset(setting);
                _log.LogInformation("Cleared pending Base firmware for {Name}: reported {InstalledVersion} differs from pre-flash {PreFlashVersion}",
                    Info.Name, installedVersion, pending);
                UpdateColdBootNotification();
                ColdBootPendingChanged?.Invoke(this, EventArgs.Empty);
            });
        }

        private NativeFirmwareVersion? GetPendingColdBoot()
        {
            // An empty or missing setting means nothing pending; otherwise the stored text is
            // parsed. Read on every call, so IsColdBootPending follows the setting.
            var currentValue = _settings.Get<string>(Settings.PendingColdBootFirmwareVersion.WithScope(Info.SettingsKey));
            return string.IsNullOrEmpty(currentValue) ? null : NativeFirmwareVersion.Parse(currentValue);
        }

        private void UpdateColdBootNotification()
        {
            // Queues the device-scoped reminder while pending, or closes it with a system close
            // source.
            if (IsColdBootPending)
            {
                _notifications.QueueNotification(
                    PredefinedNotifications.ColdBootRequired,
                    new NotificationContext(new object[] { Info.Name }).ForDevice(Info.SettingsKey))
                    .Closed += (_, source) =>
                    {
                        // Only a user dismissal clears the setting; system closes keep it.
                        if (source == CloseSource.Dismissed)
                            _ = DismissColdBootPendingAsync();
                    };
            }
            else
            {
                _notifications.CloseNotifications(
                    PredefinedNotifications.ColdBootRequired.Name,
                    NotificationScope.ForDevice(Info.SettingsKey),
                    CloseSource.System);
            }
        }

        public bool TrySetMatchingAudioDevice(IAudioDeviceModel audioDevice)
        {
            // Matches on ParentMatchId without regard to case.
            if (!Info.ParentMatchId.Equals(audioDevice.Info.ParentMatchId, StringComparison.OrdinalIgnoreCase))
                return false;

            SetMatchingAudioDevice(audioDevice);
            return true;
        }

        public bool ClearMatchingAudioDevice(IAudioDeviceModel audioDevice)
        {
            // Only the instance currently attached can be cleared.
            if (!ReferenceEquals(MatchingAudioDevice, audioDevice))
                return false;

            SetMatchingAudioDevice(null);
            return true;
        }

        public async Task<bool> IsColorRangeSupportedAsync()
        {
            // Support queries run on a worker without the device mutex and return false when no
            // capture handle is open.
            if (Handle is null)
                return false;

            return await _task.Run(() => _deviceSupport.SupportsVideoColorRange(Handle)).ConfigureAwait(false);
        }

        public async Task<EGAVDS_COLOR_RANGE> GetColorRangeAsync()
        {
            // The result code is not checked; without a handle or on a camera the enum's default
            // comes back.
            return await ExecuteOnDeviceAsync(handle =>
            {
                _deviceSupport.GetVideoColorRange(handle, out var color);
                return color;
            }).ConfigureAwait(false);
        }

        public async Task<bool> SetColorRangeAsync(EGAVDS_COLOR_RANGE colorRange)
        {
            // False on a failed write, a missing handle or a camera device.
            return await ExecuteOnDeviceAsync(handle =>
            {
                _log.LogInformation("Setting color range to {ColorRange}", colorRange);
                return _deviceSupport.SetVideoColorRange(handle, colorRange).IsSuccess();
            }).ConfigureAwait(false);
        }

        public async Task<bool> IsEDIDModeSupportedAsync()
        {
            if (Handle is null)
                return false;

            return await _task.Run(() => _deviceSupport.SupportsEDIDMode(Handle)).ConfigureAwait(false);
        }

        public async Task<EGAVDS_EDID_MODE> GetEDIDModeAsync()
        {
            return await ExecuteOnDeviceAsync(handle =>
            {
                _deviceSupport.GetEDIDMode(handle, out var edidMode);
                return edidMode;
            }).ConfigureAwait(false);
        }

        public async Task<bool> RequiresVRRSwitchAsync()
        {
            // Like the other support queries, runs outside the device mutex.
            if (Handle is null)
                return false;

            return await _task.Run(() => _deviceSupport.RequiresVRRSwitch(Handle)).ConfigureAwait(false);
        }

        public async Task<EGAVDS_EDID_VRR_MODE> GetEDIDVRRModeAsync()
        {
            return await ExecuteOnDeviceAsync(handle =>
            {
                _deviceSupport.GetEDIDVRRMode(handle, out var vrrMode);
                return vrrMode;
            }).ConfigureAwait(false);
        }

        public async Task<bool> SetEDIDVRRModeAsync(EGAVDS_EDID_VRR_MODE vrrMode)
        {
            return await ExecuteOnDeviceAsync(handle =>
            {
                _log.LogInformation("Setting EDID VRR mode to {VrrMode}", vrrMode);
                return _deviceSupport.SetEDIDVRRMode(handle, vrrMode).IsSuccess();
            }).ConfigureAwait(false);
        }

        public async Task<bool> SetEDIDModeAsync(EGAVDS_EDID_MODE edidMode)
        {
            return await ExecuteOnDeviceAsync(handle =>
            {
                _log.LogInformation("Setting EDID mode to {EDIDMode}", edidMode);
                return _deviceSupport.SetEDIDMode(handle, edidMode).IsSuccess();
            }).ConfigureAwait(false);
        }

        public async Task<bool> SetEDIDModeAsync(string file)
        {
            // A file-based EDID write uses the same busy flag and 90 second reconfiguration path
            // as managed EDIDs.
            return await ApplyEDIDCoreAsync("EDID file", file, handle =>
            {
                _log.LogInformation("Setting EDID to {file}", file);
                return _deviceSupport.SetEDID(handle, file).IsSuccess();
            })
            .ConfigureAwait(false);
        }

        public async Task<bool> IsHDRTonemappingSupportedAsync()
        {
            if (Handle is null)
                return false;

            return await _task.Run(() => _deviceSupport.SupportsHDRTonemapping(Handle)).ConfigureAwait(false);
        }

        public async Task<bool> GetIsHDRTonemappingEnabledAsync()
        {
            return await ExecuteOnDeviceAsync(handle =>
            {
                _deviceSupport.GetHDRTonemappingEnabled(handle, out var isEnabled);
                return isEnabled;
            }).ConfigureAwait(false);
        }

        public async Task<bool> SetIsHDRTonemappingEnabledAsync(bool isEnabled)
        {
            return await ExecuteOnDeviceAsync(handle =>
            {
                // Reads first and skips the write when the device already has the requested state,
                // returning true; a failed read falls through to the write.
                if (_deviceSupport.GetHDRTonemappingEnabled(handle, out var currentIsEnabled).IsSuccess() &&
                    currentIsEnabled == isEnabled)
                {
                    _log.LogDebug("HDR tonemapping already set to {IsHDRTonemappingEnabled}, skipping update", isEnabled);
                    return true;
                }

                _log.LogInformation("Setting HDR tonemapping to {IsHDRTonemappingEnabled}", isEnabled);
                return _deviceSupport.SetHDRTonemappingEnabled(handle, isEnabled).IsSuccess();
            }).ConfigureAwait(false);
        }

        public async Task<bool> IsAudioInputSelectionSupportedAsync()
        {
            if (Handle is null)
                return false;

            return await _task.Run(() => _deviceSupport.SupportsAudioInputSelection(Handle)).ConfigureAwait(false);
        }

        /// <summary>
        /// Last audio input read from or written to the device.
        /// </summary>
        public EGAVDS_AUDIO_INPUT AudioInputSelection { get; private set; }

        /// <inheritdoc/>
        public async Task<EGAVDS_AUDIO_INPUT> GetAudioInputSelectionAsync()
        {
            var audioInput = await ExecuteOnDeviceAsync(handle =>
            {
                _deviceSupport.GetAudioInputSelection(handle, out var currentAudioInput);
                return currentAudioInput;
            }).ConfigureAwait(false);

            AudioInputSelection = audioInput;
            return AudioInputSelection;
        }

        /// <inheritdoc/>
        public async Task<bool> SetAudioInputSelectionAsync(EGAVDS_AUDIO_INPUT audioInput)
        {
            var result = await ExecuteOnDeviceAsync(handle =>
            {
                _log.LogInformation("Setting audio input selection to {AudioInputSelection}", audioInput);
                return _deviceSupport.SetAudioInputSelection(handle, audioInput).IsSuccess();
            }).ConfigureAwait(false);

            // The cached selection changes only after a successful write.
            if (result)
            {
                AudioInputSelection = audioInput;
            }

            return result;
        }

        public async Task<bool> IsLineInAudioGainControlSupportedAsync()
        {
            if (Handle is null)
                return false;

            return await _task.Run(() => _deviceSupport.SupportsLineInAudioGainControl(Handle)).ConfigureAwait(false);
        }

        public async Task<(long gain, long min, long max, long @default)> GetLineInAudioGainAsync()
        {
            // All four values are read in one hold of the device mutex; their result codes are not
            // checked.
            return await ExecuteOnDeviceAsync(handle =>
            {
                _deviceSupport.GetLineInAudioGainMin(handle, out var min);
                _deviceSupport.GetLineInAudioGainMax(handle, out var max);
                _deviceSupport.GetLineInAudioGainDefault(handle, out var defaultValue);

                _deviceSupport.GetLineInAudioGain(handle, out var gain);

                return (gain, min, max, defaultValue);
            }).ConfigureAwait(false);
        }

        public async Task<bool> SetLineInAudioGainAsync(long audioGain)
        {
            return await ExecuteOnDeviceAsync(handle =>
            {
                _log.LogInformation("Setting line in audio gain to {LineInAudioGain}", audioGain);
                return _deviceSupport.SetLineInAudioGain(handle, audioGain).IsSuccess();
            }).ConfigureAwait(false);
        }

        public async Task<bool> IsPictureSettingsSupportedAsync()
        {
            if (Handle is null)
                return false;

            return await _task.Run(() => _deviceSupport.SupportsPictureSettings(Handle)).ConfigureAwait(false);
        }

        public async Task<(int value, int min, int max)?> GetPictureSettingAsync(CapturePictureSetting setting)
        {
            // Null when the three reads do not all succeed, the range is empty, no handle is open
            // or the device is a camera. An unknown setting throws inside the device mutex, which
            // the core turns into null.
            return await ExecuteOnDeviceAsync(handle =>
            {
                // Read min/max from the device rather than assuming a fixed range.
                EGAVDSResult minResult;
                EGAVDSResult maxResult;
                EGAVDSResult valueResult;
                int min;
                int max;

                int value;
                switch (setting)
                {
                    case CapturePictureSetting.Brightness:
                        (minResult, min) = (_deviceSupport.GetPictureSettingsBrightnessMin(handle, out var bMin), bMin);
                        (maxResult, max) = (_deviceSupport.GetPictureSettingsBrightnessMax(handle, out var bMax), bMax);
                        (valueResult, value) = (_deviceSupport.GetPictureSettingsBrightness(handle, out var bValue), bValue);
                        break;
                    case CapturePictureSetting.Contrast:
                        (minResult, min) = (_deviceSupport.GetPictureSettingsContrastMin(handle, out var cMin), cMin);
                        (maxResult, max) = (_deviceSupport.GetPictureSettingsContrastMax(handle, out var cMax), cMax);
                        (valueResult, value) = (_deviceSupport.GetPictureSettingsContrast(handle, out var cValue), cValue);
                        break;
                    case CapturePictureSetting.Saturation:
                        (minResult, min) = (_deviceSupport.GetPictureSettingsSaturationMin(handle, out var sMin), sMin);
                        (maxResult, max) = (_deviceSupport.GetPictureSettingsSaturationMax(handle, out var sMax), sMax);
                        (valueResult, value) = (_deviceSupport.GetPictureSettingsSaturation(handle, out var sValue), sValue);
                        break;
                    default:
                        throw new ArgumentOutOfRangeException(nameof(setting), setting, null);
                }

                // All three reads must succeed and the range must be non-empty. For example, min
                // 0, max 100 and value 130 give (100, 0, 100); min 50 with max 50 gives null.
                if (minResult.IsSuccess() && maxResult.IsSuccess() && valueResult.IsSuccess() && max > min)
                    return ((int value, int min, int max)?)(Math.Clamp(value, min, max), min, max);
                return null;
            }).ConfigureAwait(false);
        }

        public async Task<bool> SetPictureSettingAsync(CapturePictureSetting setting, int value)
        {
            // An unknown setting throws inside the device mutex and comes back as false.
            return await ExecuteOnDeviceAsync(handle =>
            {
                _log.LogInformation("Setting picture {PictureSetting} to {PictureSettingValue}", setting, value);
                var result = setting switch
                {
                    CapturePictureSetting.Brightness => _deviceSupport.SetPictureSettingsBrightness(handle, value),
                    CapturePictureSetting.Contrast => _deviceSupport.SetPictureSettingsContrast(handle, value),
                    CapturePictureSetting.Saturation => _deviceSupport.SetPictureSettingsSaturation(handle, value),
                    _ => throw new ArgumentOutOfRangeException(nameof(setting), setting, null)
                };
                return result.IsSuccess();
            }).ConfigureAwait(false);
        }

        public bool GetRestoreHardwareTonemappingOnUninitialize()
        {
            // Per-device preference read during uninitialization, deciding the tonemapping state
            // left on the hardware.
            return _settings.Get<bool>(Settings.EnableHardwareTonemappingOnExit.WithScope(Info.SettingsKey));
        }

        public void SetRestoreHardwareTonemappingOnUninitialize(bool isEnabled)
        {
            _settings.Set(Settings.EnableHardwareTonemappingOnExit.WithScope(Info.SettingsKey), isEnabled);
        }

        public async Task<T?> ExecuteOnDeviceAsync<T>(Func<EGAVDS_DEVICE_HANDLE, T?> func, TimeSpan? timeout = null, [CallerMemberName] string callerMemberName = "")
        {
            // Capture variant of the device gate; camera devices get default(T) without touching
            // the handle. The handle is read inside the device mutex, as in the camera variant.
            if (IsCameraDevice)
            {
                _log.LogDebug("Skipping capture-card-only device call on a camera (Caller: {CallerMemberName})", callerMemberName);
                return default;
            }

            return await ExecuteOnDeviceCoreAsync(() =>
            {
                if (Handle is null)
                {
                    throw new DeviceHandleNotOpenException("Capture device is not initialized yet");
                }

                return func(Handle);
            }, timeout, callerMemberName).ConfigureAwait(false);
        }

        private async Task<T?> ExecuteOnDeviceCoreAsync<T>(Func<T?> lockedFunc, TimeSpan? timeout = null, [CallerMemberName] string callerMemberName = "")
        {
            // Runs lockedFunc on a worker under the device mutex, 10 seconds unless a timeout is
            // given.
            var actualTimeout = timeout ?? TimeSpan.FromSeconds(10);

            try
            {
                // The timeout applies twice: the token cancels the mutex wait, and WaitAsync stops
                // the outer wait. WaitAsync does not stop lockedFunc, which keeps the mutex until
                // it returns.
                return await _task.Run(async () =>
                {
                    // The timeout also covers waiting for the mutex. Device calls are quick normally, so a long wait
                    // means something is off. Prevents endless hangs of the UI.
                    using var cts = new CancellationTokenSource();
                    cts.CancelAfter(actualTimeout);
                    using (await LockGuard.LockAsync(_mutex, cts.Token))
                    {
                        return lockedFunc();
                    }
                })
                .WaitAsync(actualTimeout)
                .ConfigureAwait(false);
            }
            catch (DeviceHandleNotOpenException)
            {
                // A missing handle is expected before initialization and after release, so it is
                // logged at debug level only.
                _log.LogDebug("Device handle is not open (yet) (Status: {Status}, Caller: {CallerMemberName})", Status, callerMemberName);
            }
            catch (Exception e)
            {
                // Every other exception is swallowed; it is a warning only while the device is
                // connected, since calls failing during a disconnect are expected.
                if (Connection.IsConnected)
                {
                    _log.LogWarning(e, "Failed to execute on device (Status: {Status}, Caller: {CallerMemberName})", Status, callerMemberName);
                }
                else
                {
                    _log.LogDebug("Failed to execute on device during disconnect (Status: {Status}, Caller: {CallerMemberName})", Status, callerMemberName);
                }
            }

            return default;
        }

        public void Dispose()
        {
            // Marks disposal first so event handlers and refreshes that check the flag stop, then
            // detaches from event sources and disposes both mutexes.
            if (_isDisposed)
                return;

            _isDisposed = true;

            _cameraEventDispatcher?.UnregisterCameraHandler(this);
            UnregisterCaptureEventDispatcher();

            _lifecycleMutex.Dispose();
            _assetService.ManifestApplied -= OnManifestApplied;
            _vrrStatus.Changed -= OnVrrStatusChanged;
            _vrrStatus.Dispose();
            _mutex.Dispose();
        }

        private VideoDeviceStatus GetCurrentStatus()
        {
            // Status precedence: any update, then an initialization error, then no open handle,
            // then a capture device without signal, else Initialized. Example: a driver update
            // with the error flag set still reports UpdatingFirmware.
            if (IsUpdatingDevice)
            {
                return VideoDeviceStatus.UpdatingFirmware;
            }

            if (_hasInitializationError)
            {
                return VideoDeviceStatus.InitializationFailed;
            }

            if (Handle is null && CameraHandle is null)
            {
                return VideoDeviceStatus.Uninitialized;
            }

            if (!SignalStatus.HasSignal && !IsCameraDevice)
            {
                return VideoDeviceStatus.InitializedNoCaptureSignal;
            }

            return VideoDeviceStatus.Initialized;
        }

        private bool SetSignalStatus(InputSignalStatusModel newSignalStatus)
        {
            // Record equality decides whether anything changed; returns true and raises
            // SignalStatusChanged only on a change.
            if (SignalStatus == newSignalStatus)
            {
                return false;
            }

            SignalStatus = newSignalStatus;
            SignalStatusChanged?.Invoke(this, EventArgs.Empty);

            return true;
        }

        private async Task<InputSignalStatusModel?> GetSignalStatusFromDeviceAsync()
        {
            // Builds a signal model only when both the signal status and SPD info are read; the
            // HDR flag's result code is not checked. Returns null otherwise, which callers treat
            // as keeping the old state.
            return await ExecuteOnDeviceAsync(handle =>
            {
                if (_deviceSupport.GetSignalStatus(handle, out var status).IsSuccess())
                {
                    using (status)
                    {
                        _deviceSupport.GetIsVideoHDR(handle, out var isHdr);
                        if (_deviceSupport.GetSPDInfo(handle, out var stream).IsSuccess() && stream is not null)
                        {
                            using (stream)
                            {
                                var spdInfoModel = new SpdInfoModel(stream);
                                return (InputSignalStatusModel?)new InputSignalStatusModel(status, isHdr, spdInfoModel);
                            }
                        }
                    }
                }
                return null;
            }).ConfigureAwait(false);
        }

        private async Task RefreshDeviceStateAsync()
        {
            // Reads signal first and stops if it is unreadable; VRR and passthrough are read only
            // after that.
            if (!CanReadDeviceState)
                return;

            var signalStatus = await GetSignalStatusFromDeviceAsync().ConfigureAwait(false);
            if (signalStatus is not { } newSignalStatus)
                return;

            var isVrr = await ExecuteOnDeviceAsync(handle =>
            {
                return _deviceSupport.GetIsVideoVRR(handle, out var vrr).IsSuccess() ? vrr : (bool?)null;
            }).ConfigureAwait(false);
            // No signal forces VRR off; an unreadable VRR flag keeps the previous value.
            if (!newSignalStatus.HasSignal)
            {
                SetVrrStatus(false);
            }
            else if (isVrr is { } newIsVrr)
            {
                SetVrrStatus(newIsVrr);
            }

            if (SetSignalStatus(newSignalStatus))
            {
                RaiseStatusChanged();

                // Track the signal state only when it differs from the last tracked state.
                if (_signalConnected is null || _signalConnected != newSignalStatus.HasSignal)
                {
                    using (var info = EventDataFactory.VideoDeviceSignalStateChanged(EventTrackerService.GetDeviceInfo(Info, ObvotoFirmwareVersionString), newSignalStatus.HasSignal))
                    {
                        _eventtrackerService.TrackEvent(info);
                        _signalConnected = newSignalStatus.HasSignal;
                    }
                }

                // The input format is tracked on every signal change that has a signal.
                if (newSignalStatus.HasSignal)
                {
                    using var formatInfo = EventDataFactory.VideoDeviceInputFormatChanged(EventTrackerService.GetDeviceInfo(Info, ObvotoFirmwareVersionString), EventTrackerService.GetFormatInfo(newSignalStatus));
                    _eventtrackerService.TrackEvent(formatInfo);
                }
            }

            // A failed passthrough read yields the default model, which also counts as a change
            // when it differs.
            if (Capabilities.SupportsPassthroughMonitorFunctions)
            {
                var outputStatus = await ExecuteOnDeviceAsync(handle =>
                    {
                        return _deviceSupport.GetIsPassThroughMonitorConnected(handle, out var isConnected).IsSuccess()
                            ? new OutputSignalStatusModel(isConnected ? PassthroughMonitorStatus.Connected : PassthroughMonitorStatus.NotConnected)
                            : default(OutputSignalStatusModel);
                    })
                    .ConfigureAwait(false);

                if (OutputStatus != outputStatus)
                {
                    OutputStatus = outputStatus;
                    OutputStatusChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        private void RaiseStatusChanged()
        {
            // Recomputes status and raises StatusChanged on the calling thread only when it
            // differs.
            var status = GetCurrentStatus();
            if (status != Status)
            {
                Status = status;
                StatusChanged?.Invoke(this, status);
            }
        }

        private bool InitializeDeviceCapabilities(EGAVDS_DEVICE_HANDLE handle)
        {
            // Reads capture capabilities under the device mutex: firmware interface, color spaces,
            // scaler support and state, passthrough support and bus health. Returns true even when
            // individual reads fail.
            var firmwareResult = _deviceSupport.GetFirmwareInterface(handle, out var firmwareHandle);
            SetFirmwareUpdateHandle(firmwareResult, firmwareHandle);

            var preferredColorSpaces = _deviceSupport.GetPreferredColorSpaces(handle);
            var captureFormatsMax60Fps = DeviceTypeExtensions.GetSupportedCaptureFormats(Info.DeviceType);

            // Only PCI-bus devices report driver-update support.
            var isCamLinkPro = Info.BusType == EGAVDS_BUS_TYPE.EGAVDS_BUS_TYPE_PCI;

            bool isVideoScalerEnabled = false;
            var isVideoScalerSupported = _deviceSupport.SupportsVideoScaler(handle);
            if (isVideoScalerSupported)
            {
                // A failed scaler read keeps the previous value instead of turning the scaler off.
                isVideoScalerEnabled = _deviceSupport.GetVideoScalerEnabled(handle, out var enabled).IsSuccess()
                    ? enabled
                    : Capabilities.IsVideoScalerEnabled;
            }

            bool supportsPassthroughMonitorFunctions = _deviceSupport.SupportsPassThroughMonitorEDIDFunctions(handle);

            var busResult = _deviceSupport.Capture_GetBusConnectionInfo(handle, out var connection);
            var busStatus = ToBusConnectionStatus(busResult, connection);

            var captureSupport = new DeviceSupportCapabilities(
                IsColorRangeSupported: _deviceSupport.SupportsVideoColorRange(handle),
                IsAudioInputSelectionSupported: _deviceSupport.SupportsAudioInputSelection(handle),
                IsEDIDModeSupported: _deviceSupport.SupportsEDIDMode(handle),
                IsHDRTonemappingSupported: _deviceSupport.SupportsHDRTonemapping(handle),
                IsVideoScalerSupported: isVideoScalerSupported);

            Capabilities = new VideoDeviceCapabilities(
                DeviceSupportCapabilities: captureSupport,
                PreferredColorSpaces: preferredColorSpaces,
                SupportedCaptureFormats: captureFormatsMax60Fps,
                SupportsDriverUpdates: isCamLinkPro,
                IsVideoScalerEnabled: isVideoScalerEnabled,
                SupportsPassthroughMonitorFunctions: supportsPassthroughMonitorFunctions,
                ConnectionStatus: busStatus);

            return true;
        }

        private void SetFirmwareUpdateHandle(EGAVDSResult result, FIRMWARE_UPDATE_HANDLE? firmwareHandle)
        {
            // On failure the handle, if any, is disposed and the property cleared; on success it
            // is kept and its version string copied to ObvotoFirmwareVersionString.
            if (!result.IsSuccess() || firmwareHandle is null)
            {
                firmwareHandle?.Dispose();
                FirmwareUpdateHandle = null;
                return;
            }

            FirmwareUpdateHandle = firmwareHandle;

            _deviceSupport.GetFirmwareVersionString(firmwareHandle, out var firmwareVersionInfo);
            using (firmwareVersionInfo)
                ObvotoFirmwareVersionString = firmwareVersionInfo.FirmwareVersionString;
        }

        private BusConnectionStatus ToBusConnectionStatus(EGAVDSResult result, EGAVDS_BUS_CONNECTION_INFO? info)
        {
            // Disposes the native info in every case. A failed query or null info maps to Unknown,
            // which is not treated as an issue.
            using (info)
            {
                if (!result.IsSuccess() || info is null)
                {
                    // Unsupported or the device already gone; neither is a known-bad signal.
                    _log.LogDebug("Connection health for {Name} is unknown ({Result}); assuming healthy", Info.Name, result);
                    return BusConnectionStatus.Unknown;
                }

                var status = BusConnectionStatus.From(info);
                if (status.IsIssue)
                {
                    _log.LogWarning("Connection issue for {Name}: {Status}", Info.Name, status);
                }

                return status;
            }
        }

        private async Task TrackVideoDeviceInitializedEventAsync(long elapsedMS)
        {
            // Unsupported features get placeholders: -1 casts for color range and EDID mode, HDMI
            // for audio input and false for tonemapping. Each supported read goes through the
            // device mutex.
            var colorRange = Capabilities.DeviceSupportCapabilities.IsColorRangeSupported
                ? await GetColorRangeAsync().ConfigureAwait(false)
                : (EGAVDS_COLOR_RANGE)(-1);

            var audioInput = Capabilities.DeviceSupportCapabilities.IsAudioInputSelectionSupported
                ? await GetAudioInputSelectionAsync().ConfigureAwait(false)
                : EGAVDS_AUDIO_INPUT.EGAVDS_AUDIO_INPUT_HDMI;

            var edidMode = Capabilities.DeviceSupportCapabilities.IsEDIDModeSupported
                ? await GetEDIDModeAsync().ConfigureAwait(false)
                : (EGAVDS_EDID_MODE)(-1);

            var hdrToneMappingEnabled = Capabilities.DeviceSupportCapabilities.IsHDRTonemappingSupported
                ? await GetIsHDRTonemappingEnabledAsync().ConfigureAwait(false)
                : false;

            var edidRecord = await GetEDIDAsync().ConfigureAwait(false);

            using var additionalDeviceInfo = EventTrackerService.CreateAdditionalDeviceInfo(
                Info.LastConnectedSource,
                audioInput,
                colorRange,
                edidMode,
                hdrToneMappingEnabled,
                false,
                edidRecord.Name
            );

            using var info = EventDataFactory.VideoDeviceInitializedExtended(
                EventTrackerService.GetDeviceInfo(Info, ObvotoFirmwareVersionString),
                additionalDeviceInfo,
                (int)elapsedMS
            );

            _eventtrackerService.TrackEvent(info);

            // Updates the crash-reporting context with the device name and firmware version.
            Obvoto.BaseClasses.Core.Analytics.SentryHelper.UpdateDeviceContext(Info.Name, ObvotoFirmwareVersionString);
        }

        private void CheckDeviceStatus()
        {
            // Every call takes a new version, so timers queued for earlier calls drop themselves.
            var version = Interlocked.Increment(ref _busNotificationVersion);
            var issue = BusConnectionIssue.From(Capabilities.ConnectionStatus);
            // Example: no issue or a zero delay updates notifications now; an issue with a 5
            // second delay closes the others and arms a timer.
            if (issue is null || issue.ShowDelay <= TimeSpan.Zero)
            {
                // No issue, or one that shows immediately: update the notifications now.
                BusConnectionIssue.UpdateNotifications(_notifications, issue, Info.Name, Info.SettingsKey);
                return;
            }

            // Close notifications of other issues now; this one waits for its delay so transient issues don't show.
            BusConnectionIssue.CloseOtherNotifications(_notifications, issue, Info.SettingsKey);
            QueueBusNotificationLater(issue, Info.Name, Info.SettingsKey, version);
        }

        private void QueueBusNotificationLater(BusConnectionIssue issue, string deviceName, string deviceId, int version)
        {
            // Runs on the dispatcher and drops itself when a newer check or close came in after it
            // was queued.
            _dispatcherQueue.TryEnqueue(() =>
            {
                if (_isDisposed || version != Volatile.Read(ref _busNotificationVersion))
                    return;

                // A repeat of the same issue for the same device one version later takes over the
                // running timer, so checks arriving faster than the delay do not push the warning
                // back forever. Example: pending version 4, new version 5, same issue: the pending
                // entry becomes version 5 and keeps its timer.
                if (_pendingBusNotification is { Version: var pendingVersion, Issue: var pendingIssue, DeviceId: var pendingDeviceId } pending &&
                    pendingVersion == version - 1 && pendingIssue == issue && pendingDeviceId == deviceId)
                {
                    pending.Version = version;
                    return;
                }

                // Stop the previous timer so it is not left running.
                _pendingBusNotification?.Timer.Stop();

                // One-shot timer per delayed warning, replacing any earlier pending one.
                var timer = _dispatcherQueue.CreateTimer();
                PendingBusNotification next = new(issue, deviceId, timer) { Version = version };
                timer.Interval = issue.ShowDelay;
                timer.IsRepeating = false;

                timer.Tick += (_, _) =>
                {
                    timer.Stop();
                    // A timer replaced by a newer pending entry does nothing.
                    if (!ReferenceEquals(_pendingBusNotification, next))
                        return;

                    _pendingBusNotification = null;
                    // The warning shows only if no newer check or close happened during the delay.
                    if (!_isDisposed && next.Version == Volatile.Read(ref _busNotificationVersion))
                    {
                        issue.QueueNotification(_notifications, deviceName, deviceId);
                    }
                };
                _pendingBusNotification = next;
                timer.Start();
            });
        }

        private void CloseOwnedDeviceNotifications()
        {
            // Bumps the bus version so delayed warnings already queued drop themselves, then
            // closes every device-scoped notification kind this model can raise.
            Interlocked.Increment(ref _busNotificationVersion);

            var names = new List<string>();
            names.AddRange(BusConnectionIssue.AllNotifications.Select(n => n.Name));
            names.Add(CommonNotifications.ImportantFirmwareUpdate.Name);
            names.Add(CommonNotifications.ImportantDriverUpdate.Name);
            names.Add(Obvoto.Studio.Models.PredefinedNotifications.HdrResolutionLimited.Name);
            names.Add(Obvoto.Studio.Models.PredefinedNotifications.LowDiskSpace.Name);
            names.Add(Obvoto.Studio.Models.PredefinedNotifications.ColdBootRequired.Name);
            names.Add(Obvoto.Studio.Models.PredefinedNotifications.RecordingFileNotCreated.Name);

            foreach (var name in names.ToArray())
            {
                _notifications.CloseNotifications(name, NotificationScope.ForDevice(Info.SettingsKey), CloseSource.System);
            }
        }

        private async Task<(EGAVDSResult, EGAVDS_DEVICE_HANDLE?)> OpenHandleAsync()
        {
            return await _task.Run(OpenHandle).ConfigureAwait(false);
        }

        private (EGAVDSResult, EGAVDS_DEVICE_HANDLE?) OpenHandle()
        {
            // Polling is enabled for capture devices right after a successful open; a failure
            // there is logged but the open still counts as successful.
            var result = _deviceSupport.OpenDevice(Info.Id, out var handle);

            // Enable EGAVDS background polling for capture devices.
            if (result.IsSuccess() && !IsCameraDevice)
            {
                var pollingResult = _deviceSupport.SetPollingEnabled(handle, true);
                if (pollingResult.IsSuccess())
                {
                    _log.LogInformation("Enabled EGAVDS background polling for {Name}", Info.Name);
                }
                else
                {
                    _log.LogWarning("Could not enable EGAVDS background polling for {Name}: {Result}", Info.Name, pollingResult);
                }
            }

            return (result, handle);
        }

        private void SetMatchingAudioDevice(IAudioDeviceModel? audioDevice)
        {
            // Attaching a device releases a pending WaitForAudioDeviceAsync; clearing does not.
            if (ReferenceEquals(MatchingAudioDevice, audioDevice))
            {
                return;
            }

            MatchingAudioDevice = audioDevice;

            if (audioDevice is not null)
            {
                _waitForAudioDevice?.TrySetResult();
            }
        }

        private async Task WaitForAudioDeviceAsync(string operationName, TimeSpan? timeout = null, CancellationToken cancellationToken = default)
        {
            // Waits only when no audio device is attached, on a shared waiter, with an optional
            // timeout. Timeouts and cancellation end the wait quietly; a warning is logged if the
            // device is still missing.
            if (MatchingAudioDevice is null)
            {
                _waitForAudioDevice ??= new TaskCompletionSource();

                try
                {
                    if (timeout is { } actualTimeout)
                        await _waitForAudioDevice.Task.WaitAsync(actualTimeout, cancellationToken).ConfigureAwait(false);
                    else
                        await _waitForAudioDevice.Task.WaitAsync(cancellationToken).ConfigureAwait(false);
                }
                catch (OperationCanceledException) { }
                catch (TimeoutException) { }
                finally
                {
                    // Reset so the next wait creates a fresh waiter.
                    _waitForAudioDevice = null;
                }
            }

            if (MatchingAudioDevice is null)
            {
                _log.LogWarning("{Name} audio device did not reappear after {OperationName}", Info.Name, operationName);
            }
        }

        private async Task DisableHardwareTonemappingOnStartupAsync()
        {
            // Turns hardware tonemapping off at startup only when supported and HDR recording is
            // enabled for this device.
            if (!Capabilities.DeviceSupportCapabilities.IsHDRTonemappingSupported)
            {
                return;
            }

            if (!_settings.Get<bool>(Settings.IsHdrEnabled.WithScope(Info.SettingsKey)))
            {
                _log.LogDebug("Leaving hardware tonemapping unchanged on startup because HDR recording is disabled");
                return;
            }

            _log.LogInformation("Disabling hardware tonemapping on startup");
            await SetIsHDRTonemappingEnabledAsync(false).ConfigureAwait(false);
        }

        private async Task ApplyHardwareTonemappingPreferenceOnUninitializeAsync()
        {
            // Writes the saved preference while the handle is still open; skipped when unsupported
            // or disconnected.
            if (!Capabilities.DeviceSupportCapabilities.IsHDRTonemappingSupported)
            {
                return;
            }

            if (!Connection.IsConnected)
            {
                _log.LogDebug("Not restoring hardware tonemapping for {Name}: the device is disconnected", Info.Name);
                return;
            }

            var enableHardwareTonemapping = GetRestoreHardwareTonemappingOnUninitialize();
            _log.LogInformation("Applying hardware tonemapping preference on uninitialize: {IsHDRTonemappingEnabled}", enableHardwareTonemapping);
            await SetIsHDRTonemappingEnabledAsync(enableHardwareTonemapping).ConfigureAwait(false);
        }

        public async Task<IList<EDIDRecord>> GetCustomEDIDListAsync()
        {
            // Reads the device's EDID list under the device mutex, disposing the vector and each
            // entry; a failed read or missing handle gives an empty list. Files for managed
            // entries are fetched afterwards if needed.
            var edidRecords = await ExecuteOnDeviceAsync(handle =>
            {
                var edidRecords = new List<EDIDRecord>();
                if (_deviceSupport.GetCustomEDIDList(handle, out var edidVector).IsSuccess())
                {
                    using (edidVector)
                    {
                        foreach (var edid in edidVector)
                        {
                            using (edid)
                                edidRecords.Add(edid.ToRecord());
                        }
                    }
                }
                return edidRecords;
            }).ConfigureAwait(false) ?? [];

            await EnsureManagedEDIDFilesAvailableAsync(edidRecords).ConfigureAwait(false);

            return edidRecords;
        }

        public async Task<bool> SetEDIDAsync(EDIDRecord edid, CancellationToken cancellationToken = default)
        {
            // The EDID file must be available locally before the write; otherwise false without
            // touching the device.
            if (!await _assetService.EnsureFileAvailableAsync(edid.FilePath, edid.DownloadUrl, edid.Sha256, cancellationToken).ConfigureAwait(false))
            {
                _log.LogWarning("SetEDIDAsync aborted because EDID file is not available: {EdidName} ({EdidFilePath})", edid.Name, edid.FilePath);
                return false;
            }

            var success = await ApplyEDIDCoreAsync(edid.Name, edid.FilePath, handle =>
            {
                _log.LogInformation("SetEDIDAsync request: name={EdidName}, file={EdidFilePath}", edid.Name, edid.FilePath);
                return _deviceSupport.SetCustomEDID(handle, edid.FilePath).IsSuccess();
            }).ConfigureAwait(false);

            _log.LogInformation("SetEDIDAsync result: name={EdidName}, file={EdidFilePath}, success={Success}", edid.Name, edid.FilePath, success);
            return success;
        }

        public async Task<EDIDRecord> GetEDIDAsync()
        {
            // Tells a failed device call (null from the gate) apart from a device without a custom
            // EDID (an empty record); both return an empty record but are logged differently.
            var readEdidRecord = await ExecuteOnDeviceAsync(handle =>
            {
                // GetCustomEDID fails when device has no EDID, but we want Empty instead of null, so it is not handled as error.
                if (!_deviceSupport.GetCustomEDID(handle, out var edid).IsSuccess())
                    return EDIDRecord.Empty();

                using (edid)
                    return edid.ToRecord();
            }).ConfigureAwait(false);

            var edidRecord = readEdidRecord ?? EDIDRecord.Empty();
            await EnsureManagedEDIDFileAvailableAsync(edidRecord).ConfigureAwait(false);

            if (readEdidRecord is null)
            {
                _log.LogDebug("GetEDIDAsync could not read the EDID (Status: {Status})", Status);
            }
            else if (edidRecord.IsEmpty)
            {
                _log.LogWarning("GetEDIDAsync returned empty EDID record (Status: {Status})", Status);
            }
            else
            {
                _log.LogInformation("GetEDIDAsync resolved EDID: name={EdidName}, file={EdidFilePath}", edidRecord.Name, edidRecord.FilePath);
            }

            return edidRecord;
        }

        public async Task<EDIDRecord> GetDefaultEDIDAsync()
        {
            // Empty record when the device has no default EDID or the read fails.
            var readDefaultEdidRecord = await ExecuteOnDeviceAsync(handle =>
            {
                var edidRecord = EDIDRecord.Empty();
                if (_deviceSupport.GetDefaultEDID(handle, out var edid).IsSuccess())
                {
                    using (edid)
                        edidRecord = edid.ToRecord();
                }

                return edidRecord;
            }).ConfigureAwait(false);

            var defaultEdid = readDefaultEdidRecord ?? EDIDRecord.Empty();
            await EnsureManagedEDIDFileAvailableAsync(defaultEdid).ConfigureAwait(false);

            return defaultEdid;
        }

        internal async Task ReapplyCurrentManagedEDIDIfNeededAsync(CancellationToken cancellationToken = default)
        {
            // Re-applies the current custom EDID when its file is managed and downloadable, after
            // initialization and on manifest changes. Skipped when disposed, without a handle,
            // failed or busy.
            if (_isDisposed || Handle is null || _hasInitializationError || IsBusy)
                return;

            var readCurrentEdidRecord = await ExecuteOnDeviceAsync(handle =>
            {
                if (!_deviceSupport.GetCustomEDID(handle, out var edid).IsSuccess())
                    return EDIDRecord.Empty();

                using (edid)
                    return edid.ToRecord();
            }).ConfigureAwait(false);

            var currentEdid = readCurrentEdidRecord ?? EDIDRecord.Empty();
            // Only records that need a download are re-applied; others are left as they are.
            if (currentEdid.IsEmpty || string.IsNullOrWhiteSpace(currentEdid.FilePath) || !currentEdid.IsDownloadRequired)
                return;

            _log.LogInformation("Reapplying current managed EDID after asset manifest update: {EdidName} ({EdidFilePath})",
                currentEdid.Name,
                currentEdid.FilePath);

            // Returns without writing when the updated file cannot be made available.
            if (!await _assetService.EnsureFileAvailableAsync(currentEdid.FilePath, currentEdid.DownloadUrl, currentEdid.Sha256, cancellationToken).ConfigureAwait(false))
            {
                _log.LogWarning("Skipping EDID reapply because updated file is not available: {EdidName} ({EdidFilePath})",
                    currentEdid.Name,
                    currentEdid.FilePath);
                return;
            }

            if (!await ApplyEDIDCoreAsync(currentEdid.Name, currentEdid.FilePath, handle =>
            {
                return _deviceSupport.SetCustomEDID(handle, currentEdid.FilePath).IsSuccess();
            }).ConfigureAwait(false))
            {
                _log.LogWarning("Failed to reapply current managed EDID after asset manifest update: {EdidName} ({EdidFilePath})",
                    currentEdid.Name,
                    currentEdid.FilePath);
            }
        }

        private async Task<bool> ApplyEDIDCoreAsync(string edidName, string edidFilePath, Func<EGAVDS_DEVICE_HANDLE, bool> applyEDID)
        {
            // Success needs both the write and no initialization error afterwards.
            var (didApplyConfiguration, deviceReady) = await ReconfigureDeviceAsync(applyEDID, _edidApplyTimeout).ConfigureAwait(false);
            _log.LogInformation("{OperationName} completed: name={EdidName}, file={EdidFilePath}, didApply={DidApply}, deviceReady={DeviceReady}",
                "EDID apply",
                edidName,
                edidFilePath,
                didApplyConfiguration,
                deviceReady);
            return didApplyConfiguration && deviceReady;
        }

        public async Task<bool> SetVideoScalerEnabledAsync(bool isEnabled)
        {
            _log.LogInformation("Setting video scaler to {IsVideoScalerEnabled}", isEnabled);

            var (didApply, ready) = await ReconfigureDeviceAsync(
                handle => _deviceSupport.SetVideoScalerEnabled(handle, isEnabled).IsSuccess(),
                _videoScalerApplyTimeout).ConfigureAwait(false);

            // A scaler refresh is queued whatever the outcome, so
            // Capabilities.IsVideoScalerEnabled is re-read from the device.
            QueueNativeCaptureRefresh();

            _log.LogInformation("Video scaler set to {IsVideoScalerEnabled}: didApply={DidApply}, deviceReady={DeviceReady}",
                isEnabled, didApply, ready);
            return didApply && ready;
        }

        private async Task<(bool didApplyConfiguration, bool deviceReady)> ReconfigureDeviceAsync(Func<EGAVDS_DEVICE_HANDLE, bool> write, TimeSpan timeout)
        {
            // Sets the reconfiguring flag around one device write. The write result is false when
            // the write fails, times out or no handle is open; deviceReady is false while an
            // initialization error is set. Busy and status events are raised in finally.
            var wasBusy = IsBusy;

            _isReconfiguringDevice = true;
            RaiseBusyStateChanged(wasBusy);

            try
            {
                var didApplyConfiguration = await ExecuteOnDeviceAsync(
                    handle => write(handle),
                    timeout: timeout).ConfigureAwait(false);
                // Recomputes bus warnings after the write.
                CheckDeviceStatus();
                return (didApplyConfiguration, !_hasInitializationError);
            }
            finally
            {
                wasBusy = IsBusy;
                _isReconfiguringDevice = false;
                RaiseBusyStateChanged(wasBusy);
                RaiseStatusChanged();
            }
        }

        private void RaiseBusyStateChanged(bool wasBusy)
        {
            // Raises only when the busy state actually flipped. Example: reconfiguring starts
            // while a firmware update runs; wasBusy and IsBusy are both true, so nothing is
            // raised.
            if (wasBusy != IsBusy)
            {
                BusyStateChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        private async Task EnsureManagedEDIDFilesAvailableAsync(IEnumerable<EDIDRecord> edidRecords)
        {
            foreach (var edidRecord in edidRecords)
            {
                await EnsureManagedEDIDFileAvailableAsync(edidRecord).ConfigureAwait(false);
            }
        }

        private async Task EnsureManagedEDIDFileAvailableAsync(EDIDRecord edidRecord)
        {
            // Skips empty records, records without a path, and records that neither require a
            // download nor carry a URL; others are fetched, and a failure is only logged.
            if (edidRecord.IsEmpty ||
                string.IsNullOrWhiteSpace(edidRecord.FilePath) ||
                (!edidRecord.IsDownloadRequired && string.IsNullOrWhiteSpace(edidRecord.DownloadUrl)))
            {
                return;
            }

            if (!await _assetService.EnsureFileAvailableAsync(edidRecord.FilePath, edidRecord.DownloadUrl, edidRecord.Sha256).ConfigureAwait(false))
            {
                _log.LogWarning("Managed EDID file is not available: {EdidName} ({EdidFilePath})",
                    edidRecord.Name,
                    edidRecord.FilePath);
            }
        }

        private void OnManifestApplied(object? sender, EventArgs e)
        {
            // Fire and forget from the manifest event; the reapply does its own guarding and
            // logging.
            _ = ReapplyCurrentManagedEDIDIfNeededAsync();
        }
    }
}
