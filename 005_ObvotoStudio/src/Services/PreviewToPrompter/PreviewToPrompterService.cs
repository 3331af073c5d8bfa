using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.Studio.Common.Services.Devices.PreviewToPrompter;
using Obvoto.Studio.Configuration;
using Obvoto.Studio.Ui;
using Obvoto.Studio.ViewModels;
using Obvoto.Studio.ViewModels.VideoDevice;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;

namespace Obvoto.Studio.Services.PreviewToPrompter;

/// <summary>
///     Pins a camera's preview to a prompter surface.
///     Only one preview can be on a prompter at a time, and it also hops between prompters.
/// </summary>
/// <remarks>
///     The camera's session is shared through <see cref="IDeviceSessionRegistry" />; when the camera has no session yet,
///     one is started for the preview. Keyed by the camera's unique device id so selections survive a rename; the
///     selection is remembered across launches under <see cref="Settings.PreviewToPrompterCameraId" />.
/// </remarks>
internal sealed class PreviewToPrompterService : ObservableObject, IPreviewToPrompterService, IDisposable
{
    private readonly ObservableCollection<PreviewToPrompterEndpoint> _cameras = [];
    private readonly IPreviewSourceCatalog _devices;
    private readonly IDispatcherQueueWrapper _dispatcher;
    private readonly HashSet<AudioVideoControllerViewModel> _observedControllers = [];

    private readonly HashSet<IPrompterPreviewSurface> _observedSurfaces = [];

    private readonly ILogger<PreviewToPrompterService> _log;
    private readonly ObservableCollection<PreviewToPrompterEndpoint> _prompters = [];
    private readonly IDeviceSessionRegistry _sessions;
    private readonly ISettingsService _settings;
    private readonly IPrompterPreviewSurfaceRegistry _surfaces;

    private AudioVideoControllerViewModel? _activeController;
    private IPrompterPreviewSurface? _activeSurface;
    private SwapChainPanel? _activePanel;
    private IDisposable? _previewHold;
    private bool _isSwapChainAttached;
    private bool _isRecompositePending;
    private IPreviewController? _observedRenderer;
    private IDispatcherQueueTimerWrapper? _rendererWaitTimer;
    private bool _isTransitioning;
    private string? _unavailableCameraId;
    private bool _isDisposed;

    public PreviewToPrompterService(IPreviewSourceCatalog devices,
        IDeviceSessionRegistry sessions,
        IPrompterPreviewSurfaceRegistry surfaces,
        ISettingsService settings,
        IDispatcherQueueWrapper dispatcher,
        ILogger<PreviewToPrompterService> log)
    {
        _devices = devices;
        _sessions = sessions;
        _surfaces = surfaces;
        _settings = settings;
        _dispatcher = dispatcher;
        _log = log;

        Cameras = new ReadOnlyObservableCollection<PreviewToPrompterEndpoint>(_cameras);
        Prompters = new ReadOnlyObservableCollection<PreviewToPrompterEndpoint>(_prompters);

        // The remembered ids are restored before the first rebuild, so AdoptSoleEndpoint and
        // ResolveId compare against them.
        SelectedCameraId = NullIfEmpty(_settings.Get<string>(Settings.PreviewToPrompterCameraId));
        SelectedPrompterId = NullIfEmpty(_settings.Get<string>(Settings.PreviewToPrompterPrompterId));

        _devices.VideoDevices.CollectionChanged += OnVideoDevicesChanged;
        _sessions.PropertyChanged += OnSessionsChanged;
        _surfaces.SurfacesChanged += OnSurfacesChanged;

        // The first build runs after subscribing, so a change that arrives in between is rebuilt
        // again rather than lost.
        RebuildCameras();
        RebuildPrompters();
    }

    #region Collections

    /// <summary>
    ///     Cameras that could feed the prompter. Every connected camera is listed, but an ineligible one is disabled: it
    ///     is held by another app, it failed, or it could not be started for the prompter.
    /// </summary>
    public ReadOnlyObservableCollection<PreviewToPrompterEndpoint> Cameras { get; }

    public ReadOnlyObservableCollection<PreviewToPrompterEndpoint> Prompters { get; }

    public string? SelectedCameraId
    {
        get;
        set
        {
            // Equal values return early, so settings writes and events happen only on a real
            // change.
            if (field == value)
            {
                return;
            }

            field = value;
            // Null is stored as an empty string, which NullIfEmpty turns back into null at the
            // next launch.
            _settings.Set(Settings.PreviewToPrompterCameraId, value ?? string.Empty);
            OnPropertyChanged();
            RaiseStateChanged();
        }
    }

    public string? SelectedPrompterId
    {
        get;
        set
        {
            if (field == value)
            {
                return;
            }

            field = value;
            _settings.Set(Settings.PreviewToPrompterPrompterId, value ?? string.Empty);
            OnPropertyChanged();
            RaiseStateChanged();
        }
    }

    #endregion

    #region State

    public bool IsActive => _activeController is not null && _activeSurface is not null;

    public bool IsBusy => _isTransitioning;

    /// <summary>The camera currently feeding the prompter, or <c>null</c> when nothing is feeding it.</summary>
    public string? ActiveCameraId => _activeController?.VideoDevice.Id;

    /// <summary>
    /// Both the camera and the surface must be set; a matching id alone is not enough.
    /// </summary>
    public bool IsActiveFor(string cameraId) => IsCameraActive(IsActive, ActiveCameraId, cameraId);

    /// <summary>State decision behind <see cref="IsActiveFor(string)" />; unit tested.</summary>
    internal static bool IsCameraActive(bool isActive, string? activeCameraId, string cameraId)
        => isActive && cameraId is not null && activeCameraId == cameraId;

    /// <summary>The prompter currently being fed, or <c>null</c> when nothing is feeding it.</summary>
    public string? ActivePrompterId => _activeSurface?.Id;

    public bool IsActiveOn(string prompterId) => IsPrompterActive(IsActive, ActivePrompterId, prompterId);

    /// <summary>State decision behind <see cref="IsActiveOn(string)" />; unit tested.</summary>
    internal static bool IsPrompterActive(bool isActive, string? activePrompterId, string prompterId)
        => isActive && prompterId is not null && activePrompterId == prompterId;

    #endregion

    #region Start / stop

    public event EventHandler? StateChanged;

    #endregion

    #region Availability

    /// <inheritdoc />
    /// <remarks>
    ///     Only reasons the camera genuinely cannot be fed; a camera that is merely offline is fed by starting it, and a
    ///     prompter that is off-screen is brought back by showing it.
    /// </remarks>
    public PreviewToPrompterBlocker GetBlocker(string? cameraId, string? prompterId)
        => GetBlocker(cameraId, prompterId, PreviewStartOrigin.CameraPage);

    /// <summary>What keeps <paramref name="cameraId" /> from the effective prompter, judged from the camera page.</summary>
    public PreviewToPrompterBlocker GetBlockerForCamera(string cameraId)
        => GetBlocker(cameraId, null, PreviewStartOrigin.CameraPage);

    public PreviewToPrompterBlocker GetBlockerOnPrompter(string prompterId)
        // No camera argument on this page: the effective one (the remembered choice, else the first connected camera) is
        // the pair being judged. NoCameraAvailable here means there genuinely is no camera to send.
        => GetBlocker(EffectiveCameraId, prompterId, PreviewStartOrigin.PrompterPage);

    internal PreviewToPrompterBlocker GetBlocker(string? cameraId,
        string? prompterId,
        PreviewStartOrigin origin)
    {
        // A null prompter is judged as the effective prompter: the remembered one, else the first
        // eligible one.
        prompterId ??= EffectivePrompterId;

        var device = FindDevice(cameraId);

        if (device is null || !device.IsConnected)
        {
            return PreviewToPrompterBlocker.NoCamera;
        }

        // An empty prompter list is reported before any camera status.
        if (_prompters.Count == 0)
        {
            return PreviewToPrompterBlocker.NoPrompter;
        }

        var controller = FindController(cameraId);

        if (controller is not null)
        {
            var cameraBlocker = origin == PreviewToPrompterService.PreviewStartOrigin.PrompterPage
                ? GetPrompterPageCameraBlocker(controller.DeviceStatus)
                : GetCameraBlocker(controller.DeviceStatus);

            var isTheTransitionsOwn = origin == PreviewToPrompterService.PreviewStartOrigin.Reacquire ||
                                      IsActiveFor(cameraId!);

            // The camera's status may read as not streaming while this service is still swapping
            // its own route. That happens during a reacquire, or when this camera is already the
            // one feeding the prompter. In those cases NoPreview is not a reason to refuse.
            // CameraInUse and CameraUnavailable still refuse.
            if (cameraBlocker == PreviewToPrompterBlocker.NoPreview && isTheTransitionsOwn)
            {
                cameraBlocker = PreviewToPrompterBlocker.None;
            }

            if (cameraBlocker != PreviewToPrompterBlocker.None)
            {
                return cameraBlocker;
            }
        }

        // This is checked after the controller's status, so a status-based CameraInUse or
        // CameraUnavailable is reported first. It also applies to a camera that has no session
        // yet, which the status checks above never see.
        if (_unavailableCameraId == device.Id)
        {
            return PreviewToPrompterBlocker.CameraUnavailable;
        }

        var surface = FindSurface(prompterId);

        if (surface is null)
        {
            return PreviewToPrompterBlocker.NoPrompter;
        }

        if (!surface.IsAvailable)
        {
            return PreviewToPrompterBlocker.PrompterUnavailable;
        }

        return PreviewToPrompterBlocker.None;
    }

    /// <summary>Camera-state decision from the camera page; unit tested.</summary>
    internal static PreviewToPrompterBlocker GetCameraBlocker(AudioVideoStatus deviceStatus)
        => deviceStatus switch
        {
            AudioVideoStatus.Streaming or AudioVideoStatus.StreamingAndRecording =>
                PreviewToPrompterBlocker.None,
            AudioVideoStatus.InUseByOtherApp => PreviewToPrompterBlocker.CameraInUse,
            AudioVideoStatus.PlaybackError or AudioVideoStatus.UpdatingFirmware or AudioVideoStatus.GenericError =>
                PreviewToPrompterBlocker.CameraUnavailable,
            _ => PreviewToPrompterBlocker.NoPreview
        };

    /// <summary>Camera-state decision from the prompter page; unit tested.</summary>
    internal static PreviewToPrompterBlocker GetPrompterPageCameraBlocker(AudioVideoStatus deviceStatus)
        => deviceStatus switch
        {
            // A camera that is loading or has streaming disabled is fine from the prompter page: it is started
            // for the prompter.
            AudioVideoStatus.Loading or AudioVideoStatus.StreamingDisabled or
                AudioVideoStatus.Streaming or AudioVideoStatus.StreamingAndRecording =>
                PreviewToPrompterBlocker.None,
            AudioVideoStatus.InUseByOtherApp => PreviewToPrompterBlocker.CameraInUse,
            AudioVideoStatus.PlaybackError or AudioVideoStatus.UpdatingFirmware or AudioVideoStatus.GenericError =>
                PreviewToPrompterBlocker.CameraUnavailable,
            _ => PreviewToPrompterBlocker.NoPreview
        };

    /// <summary>
    ///     Sends <paramref name="cameraId" /> to <paramref name="prompterId" />, starting the camera first if it is off.
    /// </summary>
    /// <returns><c>true</c> when the preview is now on the prompter.</returns>
    public Task<bool> StartAsync(string cameraId, string prompterId)
        => StartCoreAsync(cameraId, prompterId, PreviewStartOrigin.CameraPage);

    /// <summary>
    ///     Sends <paramref name="cameraId" /> to the effective prompter (the remembered one, else the first eligible one).
    /// </summary>
    /// <returns><c>false</c> when there is no prompter to send to or the start failed.</returns>
    public Task<bool> StartCameraAsync(string cameraId)
        => EffectivePrompterId is { } prompterId ? StartAsync(cameraId, prompterId) : Task.FromResult(false);

    public Task<bool> StartOnPrompterAsync(string prompterId)
    {
        var cameraId = EffectiveCameraId;

        if (cameraId is null)
        {
            _log.LogWarning("Cannot send a preview to prompter {PrompterId}: no camera connected", prompterId);
            return Task.FromResult(false);
        }

        return StartCoreAsync(cameraId, prompterId, PreviewStartOrigin.PrompterPage);
    }

    private async Task<bool> StartCoreAsync(string cameraId,
        string prompterId,
        PreviewStartOrigin origin)
    {
        // Only one start or stop runs at a time. A second call while one is in flight fails
        // instead of queueing.
        if (_isDisposed || _isTransitioning)
        {
            return false;
        }

        // This is checked before anything is started, so a refused pair has no side effects.
        var blocker = GetBlocker(cameraId, prompterId, origin);

        if (blocker != PreviewToPrompterBlocker.None)
        {
            _log.LogInformation("Refusing to send preview to prompter: {Blocker}", blocker);
            return false;
        }

        var surface = FindSurface(prompterId);
        var device = FindDevice(cameraId);

        // GetBlocker has already found both of these. This check only guards the nullable types.
        if (device is null || surface is null)
        {
            return false;
        }

        IDisposable? hold = null;
        _isTransitioning = true;

        try
        {
            // Shares the camera's one session (IDeviceSessionRegistry); when the camera has none, one is started.
            var controller = await EnsureSessionAsync(device);

            // The service may have been disposed during the await. In that case nothing is routed.
            if (controller is null || _isDisposed)
            {
                return false;
            }

            // The same camera is already on the same prompter, so this succeeds without taking a
            // hold or touching the route.
            if (ReferenceEquals(controller, _activeController) && ReferenceEquals(surface, _activeSurface))
            {
                return true;
            }

            // Hold the camera before anything else so it keeps running while the route is swapped.
            hold = controller.AcquirePreviewHold(origin == PreviewStartOrigin.PrompterPage);

            // From the prompter page a camera may have no renderer yet: start its capture so one comes into being.
            if (origin == PreviewStartOrigin.PrompterPage && controller.PreviewController is null)
            {
                if (!await StartCaptureAsync(device) || _isDisposed)
                {
                    return false;
                }

                // The await above is the real window for the camera to go away again.
                var cameraBlocker = GetBlocker(cameraId, prompterId, PreviewStartOrigin.Reacquire);

                if (cameraBlocker != PreviewToPrompterBlocker.None)
                {
                    _log.LogInformation("Abandoning the preview to prompter after starting {CameraName}: {Blocker}",
                        device.Name, cameraBlocker);
                    return false;
                }
            }

            // The old route is stopped only after the new hold is taken. When the same camera
            // moves between prompters, disposing the old hold then never leaves the camera with no
            // hold at all.
            await StopCoreAsync();

            // The old route was stopped first, so by now the surface hands out a panel that
            // nothing else holds.
            var panel = surface.AcquireSurface();

            if (panel is null)
            {
                _log.LogWarning("Prompter {PrompterId} did not hand out a preview surface", prompterId);
                return false;
            }

            if (!TryRedirectPreview(controller, surface, panel, hold, origin))
            {
                // A false result left the panel untouched, so the surface only needs its hold
                // back.
                surface.ReleaseSurface();
                return false;
            }

            // The hold now belongs to StopCoreAsync() — it is dropped when the route is given back.
            hold = null;

            // Only a successful start updates the remembered choice, which is persisted through
            // the setters.
            SelectedCameraId = cameraId;
            SelectedPrompterId = prompterId;

            _log.LogInformation("Preview of {CameraName} moved to prompter {PrompterName}", device.Name, surface.Name);
            return true;
        }
        finally
        {
            // On any path that did not hand the hold to StopCoreAsync() — a failed start, or the camera
            // disappeared inside an await — release it rather than leaking a hold-count entry.
            hold?.Dispose();

            _isTransitioning = false;
            // This runs after the busy flag is cleared. The environment may have changed during
            // the awaits, and any stop is enqueued rather than called, so StopAsync does not bail
            // out on the transition flag.
            ReconcileActivePreview();
            RaiseActiveStateChanged();
        }
    }

    /// <summary>Puts the preview back in the Studio window.</summary>
    public async Task StopAsync()
    {
        if (_isDisposed || _isTransitioning)
        {
            return;
        }

        _isTransitioning = true;

        try
        {
            await StopCoreAsync();
        }
        finally
        {
            _isTransitioning = false;
            RaiseActiveStateChanged();
        }
    }

    public async Task ToggleAsync(string cameraId, string? prompterId = null)
    {
        if (IsActiveFor(cameraId))
        {
            await StopAsync();
            return;
        }

        // Without a given prompter the effective one is used: the remembered choice, else the first available one.
        var effectivePrompterId = prompterId ?? EffectivePrompterId;

        if (cameraId is null || effectivePrompterId is null)
        {
            _log.LogWarning("Cannot send preview to prompter: camera={Camera}, prompter={Prompter} (prompters={PrompterCount})",
                cameraId ?? "<none>", effectivePrompterId ?? "<none>",
                _prompters.Count);
            return;
        }

        await StartAsync(cameraId, effectivePrompterId);
    }

    public async Task ToggleOnPrompterAsync(string prompterId)
    {
        if (IsActiveOn(prompterId))
        {
            await StopAsync();
            return;
        }

        if (prompterId is null)
        {
            _log.LogWarning("Cannot send preview to prompter: no prompter given (cameras={CameraCount})",
                _cameras.Count);
            return;
        }

        // Uses the effective camera even when none is remembered: StartOnPrompterAsync falls back to the first
        // connected camera and logs the reason when there is none.
        await StartOnPrompterAsync(prompterId);
    }

    /// <summary>
    ///     Moves the preview to the prompter selected in the socket while one is being fed, so changing the selector does
    ///     what the label says. A no-op when nothing is being fed.
    /// </summary>
    public async Task RetargetAsync()
    {
        if (!IsActive)
        {
            return;
        }

        var cameraId = ActiveCameraId;
        // The selector's prompter wins over the one in use. When they are the same, StartAsync
        // returns early without changing the route.
        var prompterId = EffectivePrompterId ?? ActivePrompterId;

        if (cameraId is not null && prompterId is not null)
        {
            await StartAsync(cameraId, prompterId);
        }
    }

    /// <summary>
    ///     Returns the camera's existing session, or starts one without a capture mode and returns its controller.
    /// </summary>
    private async Task<AudioVideoControllerViewModel?> EnsureSessionAsync(VideoDeviceViewModel device)
    {
        var existing = FindController(device.Id);

        if (existing is not null)
        {
            return existing;
        }

        _log.LogInformation("Creating a session for {CameraName} so its preview can go to a prompter", device.Name);
        // IsBusy is already true from the caller's flag. This tells the UI before the slow session
        // start begins.
        RaiseBusyChanged();

        // Preview-only, never a recording.
        var controller =
            await _devices.EnsureDeviceSessionInitializedAsync(device, MediaCaptureMode.None);

        if (controller is null)
        {
            _log.LogWarning("Camera {CameraName} could not be started for the prompter", device.Name);
            MarkUnavailable(device.Id);
            return null;
        }

        return controller;
    }

    /// <summary>
    ///     Starts the camera's session so its renderer comes into being; marks the camera unavailable when that fails.
    /// </summary>
    private async Task<bool> StartCaptureAsync(VideoDeviceViewModel device)
    {
        _log.LogInformation("Starting {CameraName} so its preview can go to a prompter", device.Name);
        RaiseBusyChanged();

        var controller =
            await _devices.EnsureDeviceSessionInitializedAsync(device, null);

        if (controller is not null)
        {
            return true;
        }

        _log.LogWarning("Camera {CameraName} could not be started for the prompter", device.Name);
        MarkUnavailable(device.Id);
        return false;
    }

    private void MarkUnavailable(string? deviceId)
    {
        // Only one camera carries the mark at a time; marking another camera clears the previous
        // one.
        _unavailableCameraId = deviceId;
        UpdateCameraEligibility(deviceId);
        RaiseStateChanged();
    }

    /// <summary>
    ///     Routes <paramref name="controller" />'s swapchain preview to <paramref name="panel" /> on
    ///     <paramref name="surface" />. A prompter-page start with no renderer yet waits for one to come into being.
    /// </summary>
    /// <returns>
    ///     <c>true</c> once the swapchain is attached, or once attaching it has been scheduled for when the renderer
    ///     comes along. <c>false</c> means the panel is left untouched and the surface should release its hold.
    /// </returns>
    private bool TryRedirectPreview(AudioVideoControllerViewModel controller,
        IPrompterPreviewSurface surface,
        SwapChainPanel panel,
        IDisposable hold,
        PreviewStartOrigin origin)
    {
        var previewController = controller.PreviewController;

        // The deferral only on the prompter page: on the camera page "no renderer" means the camera is
        // handing out nothing at all.
        var waitForRenderer = previewController is null && origin == PreviewStartOrigin.PrompterPage;

        // Reads as "renderer without swapchain support" or "no renderer and no deferral". A null
        // renderer from the prompter page falls through to the wait.
        if (previewController is { IsSwapChainSupported: false } || previewController is null && !waitForRenderer)
        {
            _log.LogWarning("Camera {CameraName} has no swapchain preview to move", controller.VideoDevice.Name);

            // Only a prompter-page start marks the camera. A camera-page refusal just fails and
            // leaves the camera listed as eligible.
            if (origin == PreviewStartOrigin.PrompterPage)
            {
                MarkUnavailable(controller.VideoDevice.Id);
            }

            return false;
        }

        try
        {
            // The caller's hold is stored before the event hooks, and the catch below only nulls
            // it without disposing it. On failure, the caller's local still refers to the hold,
            // and its finally block disposes it exactly once.
            _previewHold = hold;
            controller.IsPreviewOnPrompter = true;

            _activeController = controller;
            _activeSurface = surface;
            _activePanel = panel;
            _isSwapChainAttached = false;

            surface.SurfaceInvalidated += OnActiveSurfaceInvalidated;
            surface.SurfaceMetricsChanged += OnActiveSurfaceMetricsChanged;
            controller.PropertyChanged += OnActiveControllerPropertyChanged;

            if (waitForRenderer)
            {
                _log.LogInformation("Waiting for the renderer of {CameraName}", controller.VideoDevice.Name);
                StartRendererWait();
            }
            else
            {
                AttachSwapChainIfReady();
            }

            return true;
        }
        catch (Exception ex)
        {
            _log.LogError(ex, "Failed to move the preview of {CameraName} to the prompter", controller.VideoDevice.Name);

            surface.SurfaceInvalidated -= OnActiveSurfaceInvalidated;
            surface.SurfaceMetricsChanged -= OnActiveSurfaceMetricsChanged;
            controller.PropertyChanged -= OnActiveControllerPropertyChanged;
            StopRendererWait();

            controller.IsPreviewOnPrompter = false;
            _previewHold = null;
            _activeController = null;
            _activeSurface = null;
            _activePanel = null;
            return false;
        }
    }

    private Task StopCoreAsync()
    {
        var controller = _activeController;
        var surface = _activeSurface;

        if (controller is null && surface is null)
        {
            return Task.CompletedTask;
        }

        // The active fields are cleared before unhooking. Any handler that fires during teardown
        // then sees no active preview and returns.
        _activeController = null;
        _activeSurface = null;
        _activePanel = null;
        _isSwapChainAttached = false;
        StopRendererWait();
        UnobserveRenderer();

        if (surface is not null)
        {
            surface.SurfaceInvalidated -= OnActiveSurfaceInvalidated;
            surface.SurfaceMetricsChanged -= OnActiveSurfaceMetricsChanged;
            surface.ReleaseSurface();
        }

        if (controller is not null)
        {
            controller.PropertyChanged -= OnActiveControllerPropertyChanged;
            controller.IsPreviewOnPrompter = false;
        }

        // The hold is released last, so the camera keeps running until the surface and controller
        // have let go.
        _previewHold?.Dispose();
        _previewHold = null;

        _log.LogInformation("Preview returned to the Studio window");
        return Task.CompletedTask;
    }

    #endregion

    #region Reacting to the active preview

    /// <summary>
    ///     Settles the preview against where it can currently go: when the camera is gone or held by another app, or the
    ///     prompter is gone or unavailable, the preview is returned.
    /// </summary>
    private void ReconcileActivePreview()
    {
        // Only a preview that is still active after a transition is checked.
        if (_isDisposed || _activeController is not { } controller || _activeSurface is not { } surface)
        {
            return;
        }

        string? reason;
        var device = FindDevice(controller.VideoDevice.Id);

        if (device is null || !device.IsConnected)
        {
            reason = "the camera is gone";
        }
        else if (controller.DeviceStatus == AudioVideoStatus.InUseByOtherApp)
        {
            reason = "another app holds the camera";
        }
        else if (!_surfaces.Surfaces.Contains(surface))
        {
            reason = "the prompter is gone";
        }
        else if (!surface.IsAvailable)
        {
            reason = "the prompter is unavailable";
        }
        else
        {
            return;
        }

        _log.LogInformation("Returning the preview after the transition: {Reason}", reason);
        // This is enqueued instead of called so that it never re-enters a transition in progress.
        // By the time it runs, _isTransitioning is already false.
        _dispatcher.TryEnqueue(async () => await StopAsync());
    }

    private static readonly TimeSpan RendererWaitTimeout = TimeSpan.FromSeconds(10);

    private void StartRendererWait()
    {
        if (_rendererWaitTimer is null)
        {
            _rendererWaitTimer = _dispatcher.CreateTimer();
            _rendererWaitTimer.Interval = RendererWaitTimeout;
            _rendererWaitTimer.IsRepeating = false;
            _rendererWaitTimer.Tick += OnRendererWaitElapsed;
        }

        // The wait restarts on every call, so the timeout counts 10 seconds from the latest
        // request, not from the first.
        _rendererWaitTimer.Stop();
        _rendererWaitTimer.Start();
    }

    private void StopRendererWait() => _rendererWaitTimer?.Stop();

    private void OnRendererWaitElapsed(DispatcherQueueTimer sender, object args)
    {
        StopRendererWait();

        // A renderer arrived in time, or the preview is already gone, so there is nothing to give
        // up.
        if (_isDisposed || _activeController is not { } controller || controller.PreviewController is not null)
        {
            return;
        }

        _log.LogWarning(
            "Returning the preview: {CameraName} handed out no renderer in time", controller.VideoDevice.Name);

        // The mark is set first, so the camera is listed as ineligible and GetBlocker refuses it
        // until it streams with a signal or disconnects.
        MarkUnavailable(controller.VideoDevice.Id);
        _dispatcher.TryEnqueue(async () => await StopAsync());
    }

    /// <summary>
    ///     Hooks the renderer's status and video size so the prompter surface follows them. Each renderer is observed
    ///     once.
    /// </summary>
    private void ObserveRenderer(IPreviewController previewController)
    {
        // Attach can run again for the same renderer. This guard keeps its events from being
        // hooked twice.
        if (ReferenceEquals(_observedRenderer, previewController))
        {
            return;
        }

        UnobserveRenderer();

        _observedRenderer = previewController;
        previewController.RendererStatusChanged += OnActiveRendererStatusChanged;
        previewController.VideoSizeChanged += OnActiveRendererVideoSizeChanged;

        _activeSurface?.SetVideoSize(previewController.VideoWidth, previewController.VideoHeight);

        // A stopped renderer has nothing to report. Any other status is applied immediately, because
        // its change event may already have fired before the hook.
        if (previewController.RendererStatus != PreviewRendererStatus.Stopped)
        {
            ApplyRendererStatus(previewController.RendererStatus);
        }
    }

    private void UnobserveRenderer()
    {
        // The pending first-frame recomposite belongs to the renderer being dropped, so it is
        // cleared even when no renderer was being observed.
        _isRecompositePending = false;

        if (_observedRenderer is null)
        {
            return;
        }

        _observedRenderer.RendererStatusChanged -= OnActiveRendererStatusChanged;
        _observedRenderer.VideoSizeChanged -= OnActiveRendererVideoSizeChanged;
        _observedRenderer = null;
    }

    private void OnActiveRendererVideoSizeChanged(object? sender, EventArgs e)
    {
        // An event from a renderer that has since been replaced is ignored.
        if (_isDisposed || _observedRenderer is not { } previewController || sender != previewController)
        {
            return;
        }

        _activeSurface?.SetVideoSize(previewController.VideoWidth, previewController.VideoHeight);

        // Before the swapchain is attached, or while the first frame is still awaited, there is nothing to recomposite.
        if (!_isSwapChainAttached || _isRecompositePending)
        {
            return;
        }

        _log.LogDebug("Renderer video size changed; re-compositing the prompter content");
        _activeSurface?.NotifySwapChainAttached();
    }

    private void OnActiveRendererStatusChanged(object? sender, PreviewRendererStatus status)
    {
        if (sender != _observedRenderer)
        {
            return;
        }

        // The status event may arrive off the UI thread. The controller and the surface are only
        // touched on the dispatcher.
        if (_dispatcher.HasThreadAccess)
        {
            ApplyRendererStatus(status);
        }
        else
        {
            _dispatcher.TryEnqueue(() => ApplyRendererStatus(status));
        }
    }

    /// <summary>Pushes a renderer status change to the controller and recomposites the preview once — first frame.</summary>
    private void ApplyRendererStatus(PreviewRendererStatus status)
    {
        if (_isDisposed || _activeController is not { } controller)
        {
            return;
        }

        controller.MediaPlayerStatus = AudioVideoPlayer.GetMediaPlayerStatus(status);

        // The renderer presented its first frame: recomposite once.
        if (status == PreviewRendererStatus.Playing && _isRecompositePending)
        {
            _isRecompositePending = false;
            _log.LogDebug("First frame presented; re-compositing the prompter content");
            _activeSurface?.NotifySwapChainAttached();
        }
    }

    private void OnActiveSurfaceMetricsChanged(object? sender, EventArgs e) => AttachSwapChainIfReady();

    private void AttachSwapChainIfReady()
    {
        if (_isDisposed || _activeController?.PreviewController is not { } previewController ||
            _activePanel is not { } panel)
        {
            return;
        }

        // The panel size is rounded to whole pixels; for example, 799.6 x 450.4 becomes 800 x 450.
        // A zero in either dimension means no layout pass has happened yet.
        var width = (uint)Math.Round(panel.ActualWidth);
        var height = (uint)Math.Round(panel.ActualHeight);

        if (width == 0 || height == 0)
        {
            // The panel has not been measured yet; the metrics event fires again once it has a size.
            _log.LogDebug("Prompter preview panel has no size yet; waiting for a layout pass");
            return;
        }

        // With no XamlRoot yet, a scale of 1.0 is assumed.
        var dpiScale = (float)(panel.XamlRoot?.RasterizationScale ?? 1.0);

        try
        {
            // XamlRoot comes off the panel, so the renderer binds to the window the panel lives in.
            previewController.SetXamlRoot(panel.XamlRoot);

            // Before the attach, so the renderer carries the metrics when it enters the panel's visual tree.
            previewController.SetSwapChainSize(width, height, dpiScale);

            // The swapchain is initialised only once per renderer. Later metrics changes only
            // resize it and rebind it to the root.
            if (!_isSwapChainAttached)
            {
                previewController.InitializeSwapChain(panel);
                _isSwapChainAttached = true;
                ObserveRenderer(previewController);

                // The size is applied again once the swapchain exists in the panel.
                previewController.SetSwapChainSize(width, height, dpiScale);

                _log.LogInformation("Prompter swapchain attached at {Width}x{Height} dpiScale={DpiScale} " +
                                        "compositionScale={ScaleX}x{ScaleY} renderer={RendererStatus} " +
                                        "visibility={Visibility}",
                    width, height, dpiScale, panel.CompositionScaleX, panel.CompositionScaleY,
                    previewController.RendererStatus, panel.Visibility);

                // With a playing renderer composite at once; otherwise wait for the first frame.
                if (previewController.RendererStatus == PreviewRendererStatus.Playing)
                {
                    _activeSurface?.NotifySwapChainAttached();
                }
                else
                {
                    // The flag is consumed by ApplyRendererStatus on the first Playing status,
                    // which triggers the single recomposite.
                    _isRecompositePending = true;
                    _log.LogDebug("Waiting for the first frame before re-compositing the prompter content");
                }
            }
        }
        catch (Exception ex)
        {
            _log.LogError(ex, "Failed to attach the swapchain to the prompter preview panel");
        }
    }

    /// <summary>
    /// This work is deferred to the dispatcher because StopAsync and StartCoreAsync both refuse
    /// while a transition is running. A deferred run also sees the final state rather than the one
    /// at the moment of invalidation.
    /// </summary>
    private void OnActiveSurfaceInvalidated(object? sender, EventArgs e)
        => _dispatcher.TryEnqueue(async () =>
        {
            if (_isDisposed || _activeController is not { } controller || _activeSurface is not { } surface)
            {
                return;
            }

            var cameraId = controller.VideoDevice.Id;
            var prompterId = surface.Id;

            // Held across the stop-and-start, so the camera keeps running between the two.
            var bridgeHold = controller.AcquirePreviewHold(false);

            try
            {
                await StopAsync();
                // After the stop, IsActiveFor is false, so only the Reacquire origin lets a
                // momentarily NotConnected status through.
                var blocker = GetBlocker(cameraId, prompterId, PreviewStartOrigin.Reacquire);

                if (blocker == PreviewToPrompterBlocker.None)
                {
                    _log.LogDebug("Re-acquiring the preview surface on {PrompterId} after it was invalidated",
                        prompterId);
                    await StartCoreAsync(cameraId, prompterId, PreviewStartOrigin.Reacquire);
                }
            }
            finally
            {
                bridgeHold?.Dispose();
            }
        });

    /// <summary>
    ///     Recovers the preview when the camera's renderer is replaced behind it, and stops it when another app takes the
    ///     camera.
    /// </summary>
    private void OnActiveControllerPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Events from a controller that is no longer the active one are ignored. One may still
        // arrive after the unhook.
        if (sender is not AudioVideoControllerViewModel controller || !ReferenceEquals(controller, _activeController))
        {
            return;
        }

        if (e.PropertyName == nameof(AudioVideoControllerViewModel.PreviewController))
        {
            // The reaction is deferred so that it sees the settled renderer and runs on the UI
            // thread. The handler re-checks that this is still the active controller.
            _dispatcher.TryEnqueue(async () => await OnActivePreviewControllerReplacedAsync(controller));
            return;
        }

        if (e.PropertyName != nameof(AudioVideoControllerViewModel.DeviceStatus))
        {
            return;
        }

        if (controller.DeviceStatus == AudioVideoStatus.InUseByOtherApp)
        {
            _log.LogInformation("Returning the preview: another app holds {CameraName}", controller.VideoDevice.Name);
            _dispatcher.TryEnqueue(async () => await StopAsync());
        }
    }

    /// <summary>
    ///     <see cref="AudioVideoControllerViewModel.PreviewController" /> changed on the active camera. Acts on the
    ///     current renderer rather than the event, so a change against an already-stopped preview does nothing.
    /// </summary>
    private async Task OnActivePreviewControllerReplacedAsync(AudioVideoControllerViewModel controller)
    {
        if (_isDisposed || !ReferenceEquals(controller, _activeController))
        {
            return;
        }

        switch (GetPreviewControllerAction(controller.PreviewController))
        {
            case PreviewControllerAction.Wait:
            {
                // The renderer is gone; attach again once a new one comes along.
                _isSwapChainAttached = false;
                // The renderer wait timer is left alone here. If a wait is already running, it
                // still gives up after its timeout.
                UnobserveRenderer();
                break;
            }
            case PreviewControllerAction.Reattach:
            {
                _log.LogInformation(
                    "Attaching the prompter preview to the new renderer of {CameraName}", controller.VideoDevice.Name);

                // A renderer did arrive, so a pending wait must not stop the preview.
                StopRendererWait();
                // The flag is cleared so that the new renderer gets its own InitializeSwapChain
                // rather than only a resize.
                _isSwapChainAttached = false;
                AttachSwapChainIfReady();
                break;
            }
            case PreviewControllerAction.Stop:
            {
                // The new renderer cannot present through a swapchain, so there is nowhere to point the prompter's preview.
                _log.LogWarning(
                    "Returning the preview: the new renderer of {CameraName} has no swapchain",
                    controller.VideoDevice.Name);

                await StopAsync();
                break;
            }
        }
    }

    /// <summary>
    ///     What happens to a prompter preview when the camera's renderer is replaced behind it: no renderer waits, a
    ///     swapchain-capable one is reattached, and any other stops the preview back to the Studio window.
    /// </summary>
    internal static PreviewControllerAction GetPreviewControllerAction(IPreviewController? previewController)
        => previewController is null
            ? PreviewControllerAction.Wait
            : previewController.IsSwapChainSupported
                ? PreviewControllerAction.Reattach
                : PreviewControllerAction.Stop;

    internal enum PreviewControllerAction
    {
        /// <summary>Nothing is rendering; wait for a renderer to come into being.</summary>
        Wait,

        /// <summary>A swapchain-capable renderer is there; point the preview at it.</summary>
        Reattach,

        /// <summary>A renderer is there but it cannot present through a swapchain; there is nowhere to point.</summary>
        Stop,
    }

    internal enum PreviewStartOrigin
    {
        /// <summary>Started from the camera page.</summary>
        CameraPage,

        /// <summary>Started from the prompter page.</summary>
        PrompterPage,

        /// <summary>The socket itself is re-acquiring an invalidated surface.</summary>
        Reacquire,
    }

    #endregion

    #region Reacting to the environment

    private void OnSessionsChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(IDeviceSessionRegistry.Sessions))
        {
            // Rebuilds run on the dispatcher because the collections are observed by the UI.
            _dispatcher.TryEnqueue(RebuildCameras);
        }
    }

    private void OnSurfacesChanged(object? sender, EventArgs e)
        => _dispatcher.TryEnqueue(RebuildPrompters);

    private void OnVideoDevicesChanged(object? sender, NotifyCollectionChangedEventArgs e)
        => _dispatcher.TryEnqueue(RebuildCameras);

    private void RebuildCameras()
    {
        if (_isDisposed)
        {
            return;
        }

        // Only connected cameras are listed, sorted by name using the current culture and ignoring
        // case.
        var devices = _devices.VideoDevices
                              .Where(device => device.IsConnected)
                              .OrderBy(device => device.Name, StringComparer.CurrentCultureIgnoreCase)
                              .ToList();

        var controllers = _sessions.Sessions.ToList();

        foreach (var controller in controllers)
        {
            if (_observedControllers.Add(controller))
            {
                controller.PropertyChanged += OnAnyControllerPropertyChanged;
            }
        }

        // The list is copied before the loop because the set is modified inside it.
        foreach (var controller in _observedControllers.Where(c => !controllers.Contains(c)).ToList())
        {
            controller.PropertyChanged -= OnAnyControllerPropertyChanged;
            _observedControllers.Remove(controller);
        }

        // A disconnected camera loses its failure mark. When it is plugged in again, it gets a
        // fresh try.
        if (_unavailableCameraId is { } unavailable &&
            devices.All(device => device.Id != unavailable))
        {
            _unavailableCameraId = null;
        }

        ReplaceEndpoints(_cameras, devices.Select(device => (device.Id, device.Name, IsCameraEligible(device))));
        // This may change SelectedCameraId, which persists the choice and raises StateChanged.
        AdoptSoleEndpoint(_cameras, SelectedCameraId, id => SelectedCameraId = id);

        _log.LogDebug("Preview-to-prompter cameras rebuilt: {Count} ({Eligible} eligible, {Sessions} with a session), selected={Selected}",
            _cameras.Count, _cameras.Count(c => c.IsEligible), controllers.Count, SelectedCameraId ?? "<none>");

        // The preview's own camera is no longer connected: return the preview.
        if (_activeController is { } active && devices.All(device => device.Id != active.VideoDevice.Id))
        {
            // The stop is enqueued because this may run inside a transition, where StopAsync would
            // return early.
            _dispatcher.TryEnqueue(async () => await StopAsync());
        }

        RaiseStateChanged();
    }

    private void RebuildPrompters()
    {
        if (_isDisposed)
        {
            return;
        }

        var surfaces = _surfaces.Surfaces.ToList();

        foreach (var surface in surfaces)
        {
            if (_observedSurfaces.Add(surface))
            {
                surface.AvailabilityChanged += OnSurfaceAvailabilityChanged;
            }
        }

        foreach (var surface in _observedSurfaces.Where(s => !surfaces.Contains(s)).ToList())
        {
            surface.AvailabilityChanged -= OnSurfaceAvailabilityChanged;
            _observedSurfaces.Remove(surface);
        }

        ReplaceEndpoints(_prompters, surfaces.Select(s => (s.Id, s.Name, s.IsAvailable)));
        AdoptSoleEndpoint(_prompters, SelectedPrompterId, id => SelectedPrompterId = id);

        _log.LogDebug("Preview-to-prompter prompters rebuilt: {Count} ({Eligible} eligible), selected={Selected}",
            _prompters.Count, _prompters.Count(p => p.IsEligible), SelectedPrompterId ?? "<none>");

        // Like a vanished camera above: a surface that leaves the registry (its window is closed) ends the preview.
        if (_activeSurface is not null && !surfaces.Contains(_activeSurface))
        {
            _dispatcher.TryEnqueue(async () => await StopAsync());
        }

        RaiseStateChanged();
    }

    private void OnAnyControllerPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName != nameof(AudioVideoControllerViewModel.DeviceStatus))
        {
            return;
        }

        if (sender is not AudioVideoControllerViewModel controller ||
            FindDevice(controller.VideoDevice.Id) is not { } device)
        {
            return;
        }

        // The mark is cleared only once the camera actually streams with a signal. A mere status
        // change leaves it marked.
        if (controller.IsStreamingWithSignal && _unavailableCameraId == device.Id)
        {
            _unavailableCameraId = null;
        }

        UpdateCameraEligibility(device.Id);
        RaiseStateChanged();
    }

    private bool IsCameraEligible(VideoDeviceViewModel device)
    {
        if (!device.IsConnected || device.Id == _unavailableCameraId)
        {
            return false;
        }

        var controller = FindController(device.Id);

        // A camera with no session, or one that is loading, has streaming disabled or is not
        // connected, stays eligible, because it can be started for the prompter. Only CameraInUse
        // and CameraUnavailable exclude it.
        return controller is null ||
               GetPrompterPageCameraBlocker(controller.DeviceStatus) is not (PreviewToPrompterBlocker.CameraInUse
                                                                                 or PreviewToPrompterBlocker
                                                                                     .CameraUnavailable);
    }

    private void UpdateCameraEligibility(string? deviceId)
    {
        var endpoint = _cameras.FirstOrDefault(c => c.Id == deviceId);

        if (endpoint is null)
        {
            return;
        }

        var device = FindDevice(deviceId);

        if (device is null)
        {
            return;
        }

        endpoint.IsEligible = IsCameraEligible(device);
    }

    private void OnSurfaceAvailabilityChanged(object? sender, EventArgs e)
    {
        if (sender is not IPrompterPreviewSurface surface)
        {
            return;
        }

        var endpoint = _prompters.FirstOrDefault(p => p.Id == surface.Id);

        if (endpoint is not null)
        {
            endpoint.IsEligible = surface.IsAvailable;
        }

        // A surface that stays registered but turns unavailable also ends the preview.
        if (ReferenceEquals(surface, _activeSurface) && !surface.IsAvailable)
        {
            _dispatcher.TryEnqueue(async () => await StopAsync());
        }

        RaiseStateChanged();
    }

    #endregion

    #region Helpers

    public string? EffectiveCameraId => ResolveId(SelectedCameraId, _cameras);
    public string? EffectivePrompterId => ResolveId(SelectedPrompterId, _prompters);

    /// <summary>
    ///     Selects the sole option when there is exactly one and it is not already selected, so the selector does not
    ///     read "None" while <see cref="EffectiveCameraId" />/<see cref="EffectivePrompterId" /> already pick it.
    /// </summary>
    private static void AdoptSoleEndpoint(
        ObservableCollection<PreviewToPrompterEndpoint> endpoints,
        string? selectedId,
        Action<string> select)
    {
        // With zero options or several options, the selection is left as it is.
        if (endpoints.Count != 1)
        {
            return;
        }

        var sole = endpoints[0];

        if (sole.Id != selectedId)
        {
            select(sole.Id);
        }
    }

    private static string? ResolveId(string? selectedId, ObservableCollection<PreviewToPrompterEndpoint> endpoints)
    {
        // A remembered id that is still listed is kept even when it is ineligible. Otherwise the
        // first eligible endpoint is used, then the first listed one, then null.
        if (selectedId is not null && endpoints.Any(endpoint => endpoint.Id == selectedId))
        {
            return selectedId;
        }

        var fallback = endpoints.FirstOrDefault(endpoint => endpoint.IsEligible) ?? endpoints.FirstOrDefault();
        return fallback?.Id;
    }

    private AudioVideoControllerViewModel? FindController(string? id)
        => id is null ? null : _sessions.Sessions.FirstOrDefault(controller => controller.VideoDevice.Id == id);

    private VideoDeviceViewModel? FindDevice(string? id)
        => id is null ? null : _devices.VideoDevices.FirstOrDefault(device => device.Id == id);

    private IPrompterPreviewSurface? FindSurface(string? id)
        => id is null ? null : _surfaces.Surfaces.FirstOrDefault(surface => surface.Id == id);

    private static void ReplaceEndpoints(
        ObservableCollection<PreviewToPrompterEndpoint> target,
        IEnumerable<(string Id, string Name, bool IsEligible)> source)
    {
        var desired = source.ToList();

        // Removal runs backwards so that the indices still to be visited stay valid.
        for (var i = target.Count - 1; i >= 0; i--)
        {
            if (!desired.Any(d => d.Id == target[i].Id))
            {
                target.RemoveAt(i);
            }
        }

        // Endpoints are updated in place and moved, so bound items keep their identity. For
        // example, a target of [B, A] with desired [A, B] updates both and moves A from 1 to 0.
        for (var i = 0; i < desired.Count; i++)
        {
            var (id, name, isEligible) = desired[i];
            var current = IndexOf(target, id);

            if (current < 0)
            {
                target.Insert(i, new PreviewToPrompterEndpoint { Id = id, Name = name, IsEligible = isEligible });
                continue;
            }

            var endpoint = target[current];
            endpoint.Name = name;
            endpoint.IsEligible = isEligible;

            if (current != i)
            {
                target.Move(current, i);
            }
        }
    }

    private static int IndexOf(ObservableCollection<PreviewToPrompterEndpoint> target, string id)
    {
        for (var i = 0; i < target.Count; i++)
        {
            if (target[i].Id == id)
            {
                return i;
            }
        }

        return -1;
    }

    /// <summary>
    /// A missing setting and an empty stored value both mean no selection.
    /// </summary>
    private static string? NullIfEmpty(string? value) => string.IsNullOrEmpty(value) ? null : value;

    private void RaiseActiveStateChanged()
    {
        OnPropertyChanged(nameof(IsActive));
        OnPropertyChanged(nameof(IsBusy));
        OnPropertyChanged(nameof(ActiveCameraId));
        OnPropertyChanged(nameof(ActivePrompterId));
        RaiseStateChanged();
    }

    private void RaiseBusyChanged()
    {
        OnPropertyChanged(nameof(IsBusy));
        RaiseStateChanged();
    }

    private void RaiseStateChanged()
    {
        if (!_isDisposed)
        {
            StateChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    #endregion

    #region IDisposable

    public void Dispose()
    {
        if (_isDisposed)
        {
            return;
        }

        // StopCoreAsync always returns a finished task, so this unawaited call has already
        // released the surface, unhooked the active handlers and dropped the preview hold. It runs
        // before the flag goes up because the flag would not stop it anyway, and the order keeps
        // teardown ahead of the disposed state.
        StopCoreAsync();
        _isDisposed = true;

        _devices.VideoDevices.CollectionChanged -= OnVideoDevicesChanged;
        _sessions.PropertyChanged -= OnSessionsChanged;
        _surfaces.SurfacesChanged -= OnSurfacesChanged;

        foreach (var controller in _observedControllers)
        {
            controller.PropertyChanged -= OnAnyControllerPropertyChanged;
        }

        _observedControllers.Clear();

        foreach (var surface in _observedSurfaces)
        {
            surface.AvailabilityChanged -= OnSurfaceAvailabilityChanged;
        }

        _observedSurfaces.Clear();

        if (_rendererWaitTimer is not null)
        {
            _rendererWaitTimer.Stop();
            _rendererWaitTimer.Tick -= OnRendererWaitElapsed;
            _rendererWaitTimer = null;
        }

        // Subscribers are cut off, so nothing reaches them after disposal, even from work already
        // enqueued.
        StateChanged = null;
    }

    #endregion
}
