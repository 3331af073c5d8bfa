/*
 * Connects a UI preview surface to a MediaCaptureEngine. It supports two paths: media sources for
 * a player, or a SwapChainPanel that the engine renders into. Calls from the window, XamlRoot
 * changes and display events update the shared panel, size, DPI scale and monitor fields. Once
 * TryBind has handed this object to the engine with SetPreviewContext, those values are pushed
 * through IPreviewContext events, and each event is skipped when the value matches what was last
 * sent. Engine callbacks are moved onto the dispatcher queue before they touch state or raise the
 * public events.
 */
namespace Obvoto.Studio.Services;

using System;
using System.Runtime.InteropServices;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.MFComponents.MediaCapture;
using Microsoft.Extensions.Logging;
using Microsoft.Graphics.Display;
using Microsoft.UI;
using Microsoft.UI.Content;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Windows.Foundation;
using Windows.Graphics;
using Windows.Media.Core;
using Windows.Media.Playback;

/// <summary>
/// Implementation of IPreviewController that custom panel presenters use to receive callbacks.
/// Supports both player-based and SwapChainPanel-based preview modes.
/// Implements IDisposable to prevent memory leaks from DispatcherQueueHandler closures.
/// </summary>
internal sealed class MediaCaptureEnginePreviewContext : IPreviewController, IPreviewContext, IDisposable
{
    /// <summary>
    /// Raised by SetRendererStatus only when the status actually changes. It fires on the
    /// dispatcher queue when the engine reports a status, and on the caller's thread from
    /// StopPreview.
    /// </summary>
    public event EventHandler<PreviewRendererStatus>? RendererStatusChanged;
    public event EventHandler? VideoSizeChanged;

    public bool IsSwapChainSupported => true;
    public PreviewRendererStatus RendererStatus => _rendererStatus;
    /// <summary>
    /// Both dimensions stay 0 until the engine reports a frame size through
    /// NotifyVideoFrameSizeChanged.
    /// </summary>
    public uint VideoWidth => _videoFrameWidth;
    public uint VideoHeight => _videoFrameHeight;

    /// <summary>
    /// Creates a new preview context for the engine.
    /// </summary>
    public MediaCaptureEnginePreviewContext(
        MediaCaptureEngine engine,
        IDispatcherQueueWrapper dispatcherQueue,
        ILogger log)
    {
        _engine = engine;
        _dispatcherQueue = dispatcherQueue;
        _log = log;
    }

    public void Dispose()
    {
        // Repeated calls are no-ops.
        if (_isDisposed)
        {
            return;
        }

        // Set before any cleanup, so a dispatcher callback already queued by the engine sees the
        // flag when it runs and returns without touching state.
        _isDisposed = true;
        _xamlRoot?.Changed -= this.OnXamlRootChanged;
        _xamlRootEnvironment?.StateChanged -= this.OnXamlRootEnvironmentChanged;
        _xamlRoot = null;
        _xamlRootEnvironment = null;
        this.UnsubscribeDisplayInformation();

        _log.LogDebug("MediaCaptureEnginePreviewContext disposed");

        // Clear event subscribers to prevent memory leaks
        this.RendererStatusChanged = null;
        this.VideoSizeChanged = null;
    }

    /// <summary>
    /// Player-based path: each call builds new MediaSource objects over new engine stream sources,
    /// and the audio entry is null when the engine has no audio.
    /// </summary>
    public (IMediaPlaybackSource VideoSource, IMediaPlaybackSource? AudioSource) GetMediaSources()
    {
        // Refreshes the value that IPreviewContext.PreviewMonitor returns; no change event is
        // raised from here.
        this.UpdatePreviewMonitor();

        // Start the preview pipeline (enables CreatePreviewStreamSource path)
        _engine.StartPreview();

        var videoSource = MediaSource.CreateFromMediaStreamSource(
            _engine.CreatePreviewStreamSource(Windows.Media.Capture.MediaStreamType.VideoPreview));

        IMediaPlaybackSource? audioSource = null;
        if (_engine.HasAudio)
        {
            audioSource = MediaSource.CreateFromMediaStreamSource(
                _engine.CreatePreviewStreamSource(Windows.Media.Capture.MediaStreamType.Audio));
        }

        return (videoSource, audioSource);
    }

    public IMediaPlaybackSource? GetAudioSource()
    {
        // With no audio the engine is never asked for an audio stream.
        if (!_engine.HasAudio)
        {
            return null;
        }

        return MediaSource.CreateFromMediaStreamSource(
            _engine.CreatePreviewStreamSource(Windows.Media.Capture.MediaStreamType.Audio));
    }

    /// <summary>
    /// Sets the XamlRoot for DPI scale calculation.
    /// Called by the window when preview starts.
    /// </summary>
    public void SetXamlRoot(XamlRoot? xamlRoot)
    {
        // Passing the same root again returns early, so its handlers are not attached twice.
        if (_xamlRoot == xamlRoot)
        {
            return;
        }

        // The old root's handlers are detached before the fields are replaced, so the previous
        // root can no longer call into this object.
        _xamlRoot?.Changed -= this.OnXamlRootChanged;
        _xamlRootEnvironment?.StateChanged -= this.OnXamlRootEnvironmentChanged;

        // The previous values are kept so that, once bound, only real changes are reported.
        float oldDpiScale = _dpiScale;
        ulong oldPreviewMonitor = _previewMonitor;

        _xamlRoot = xamlRoot;
        // A null root clears the environment. UpdateDpiScale and UpdatePreviewMonitor then keep
        // their previous values, and the DisplayInformation subscription is dropped.
        _xamlRootEnvironment = _xamlRoot?.ContentIslandEnvironment;

        _xamlRoot?.Changed += this.OnXamlRootChanged;
        _xamlRootEnvironment?.StateChanged += this.OnXamlRootEnvironmentChanged;

        this.UpdateDpiScale();
        this.UpdatePreviewMonitor();
        this.RefreshDisplayInformationSubscription();
        // If this call does the binding, TryBind already sends every current value. The checks
        // below then add nothing, because each Raise method skips values equal to what was last
        // sent.
        this.TryBind();

        if (!_isBound)
        {
            return;
        }

        // Changes below 0.001 are treated as equal: 1.0 to 1.25 raises an event, while 1.25 to
        // 1.2504 does not.
        if (Math.Abs(_dpiScale - oldDpiScale) >= 0.001f)
        {
            this.RaiseDpiScaleChanged();
        }

        if (_previewMonitor != oldPreviewMonitor)
        {
            this.RaisePreviewMonitorChanged();
        }
    }

    /// <summary>
    /// Sets the SwapChainPanel for preview rendering.
    /// Called by the window when preview starts.
    /// </summary>
    public void InitializeSwapChain(SwapChainPanel swapChainPanel)
    {
        // The hash code is logged only to tell panel instances apart; a null panel logs as null.
        _log.LogDebug("InitializeSwapChain called with panel: {Panel}", swapChainPanel?.GetHashCode());

        // The panel is stored before TryBind so that the first notification after binding already
        // carries it.
        _swapChainPanel = swapChainPanel;
        ulong oldPreviewMonitor = _previewMonitor;
        this.UpdatePreviewMonitor();

        //Ensure it is bound properly to the engine
        bool wasBound = _isBound;
        this.TryBind();

        // If binding only happened just now, TryBind has already sent the panel and monitor.
        // Explicit raises are needed only when the engine was bound before this call.
        if (wasBound)
        {
            this.RaiseSwapChainPanelChanged();
            if (_previewMonitor != oldPreviewMonitor)
            {
                this.RaisePreviewMonitorChanged();
            }
        }

        // Runs whether or not binding succeeded.
        _engine.StartPreview();
    }

    public void StopPreview()
    {
        _log.LogDebug("Stopping preview");

        // Engine failures are logged and swallowed, so the panel is still cleared and the status
        // still becomes Stopped.
        try
        {
            _engine.StopPreview();
        }
        catch (Exception ex)
        {
            _log.LogDebug(ex, "Failed to stop preview during StopPreview");
        }

        _swapChainPanel = null;
        this.SetRendererStatus(PreviewRendererStatus.Stopped);
        // When bound, the engine receives a null panel, because the last panel it was sent differs
        // from the cleared field.
        this.RaiseSwapChainPanelChanged();
    }

    /// <summary>
    /// The scale passed here overrides the RasterizationScale value until the next UpdateDpiScale.
    /// Example: 800x600 at 1.0 followed by 800x600 at 1.5 raises only the DPI event.
    /// </summary>
    public void SetSwapChainSize(uint width, uint height, float dpiScale)
    {
        bool panelSizeChanged = _panelWidth != width || _panelHeight != height;
        bool dpiScaleChanged = Math.Abs(_dpiScale - dpiScale) >= 0.001f;

        if (!panelSizeChanged && !dpiScaleChanged)
        {
            return;
        }

        _log.LogDebug(
            "SetSwapChainSize called: {Width}x{Height} dpiScale={DpiScale}",
            width, height, dpiScale);

        if (dpiScaleChanged)
        {
            _dpiScale = dpiScale;
            this.RaiseDpiScaleChanged();
        }

        if (panelSizeChanged)
        {
            _panelWidth = width;
            _panelHeight = height;
            this.RaisePanelSizeChanged();
        }
    }

    /// <summary>
    /// The root's ContentIslandEnvironment can be replaced, so the StateChanged handler is moved to
    /// the current one before scale and monitor are re-read.
    /// </summary>
    private void OnXamlRootChanged(XamlRoot sender, XamlRootChangedEventArgs args)
    {
        ContentIslandEnvironment? currentEnv = _xamlRoot?.ContentIslandEnvironment;
        if (_xamlRootEnvironment != currentEnv)
        {
            if (_xamlRootEnvironment != null)
            {
                _xamlRootEnvironment.StateChanged -= this.OnXamlRootEnvironmentChanged;
            }

            _xamlRootEnvironment = currentEnv;

            if (_xamlRootEnvironment != null)
            {
                _xamlRootEnvironment.StateChanged += this.OnXamlRootEnvironmentChanged;
            }

            _log.LogDebug("XamlRoot ContentIslandEnvironment changed, updating preview monitor");
        }

        // Holds the scale from before UpdateDpiScale; it is compared afterwards with the 0.001
        // tolerance.
        float newDpiScale = _dpiScale;
        this.UpdateDpiScale();

        if (Math.Abs(_dpiScale - newDpiScale) >= 0.001f)
        {
            this.RaiseDpiScaleChanged();
        }

        ulong oldMonitor = _previewMonitor;
        this.UpdatePreviewMonitor();
        if (_previewMonitor != oldMonitor)
        {
            this.RaisePreviewMonitorChanged();
        }
    }

    private void OnXamlRootEnvironmentChanged(ContentIslandEnvironment sender, ContentEnvironmentStateChangedEventArgs args)
    {
        // Only a display-id change matters here. The notification is forced so the engine hears
        // about it even when the resolved monitor value equals the last one sent.
        if (args.DidDisplayIdChange)
        {
            this.UpdatePreviewMonitor();
            this.RefreshDisplayInformationSubscription();
            this.RaisePreviewMonitorChanged(forceNotification: true);
        }
    }

    private void UpdateDpiScale()
    {
        if (_xamlRoot == null)
        {
            return;
        }

        // For example, 150% display scaling gives 1.5. With no root the field keeps its previous
        // value, which is 1.0 initially.
        _dpiScale = (float)_xamlRoot.RasterizationScale;
    }

    private void UpdatePreviewMonitor()
    {
        if (_xamlRootEnvironment == null)
        {
            return;
        }

        try
        {
            // The DisplayId is turned into a monitor handle and stored as a ulong. If this throws,
            // the previous monitor value is kept.
            nint monitor = Win32Interop.GetMonitorFromDisplayId(_xamlRootEnvironment.DisplayId);
            _previewMonitor = (ulong)monitor;
        }
        catch (Exception ex)
        {
            _log.LogDebug(ex, "Failed to update preview monitor");
        }
    }

    private void RefreshDisplayInformationSubscription()
    {
        if (_xamlRootEnvironment == null)
        {
            this.UnsubscribeDisplayInformation();
            return;
        }

        DisplayId displayId = _xamlRootEnvironment.DisplayId;
        ulong displayIdValue = displayId.Value;
        // The DisplayInformation is recreated only when none exists or the display id differs.
        if (_displayInformation == null || _displayInformationId != displayIdValue)
        {
            this.UnsubscribeDisplayInformation();

            try
            {
                _displayInformation = DisplayInformation.CreateForDisplayId(displayId);
                _displayInformationId = displayIdValue;

                _displayInformation.AdvancedColorInfoChanged += this.OnAdvancedColorInfoChanged;
                _displayInformation.Destroyed += this.OnDisplayInformationDestroyed;
            }
            catch (COMException ex)
            {
                // Monitor may have been disconnected
                _log.LogWarning(ex, "Failed to create DisplayInformation for display {DisplayId}, monitor may have been disconnected", displayIdValue);
            }
        }
    }

    private void UnsubscribeDisplayInformation()
    {
        if (_displayInformation == null)
        {
            return;
        }

        _displayInformation.AdvancedColorInfoChanged -= this.OnAdvancedColorInfoChanged;
        _displayInformation.Destroyed -= this.OnDisplayInformationDestroyed;
        _displayInformation.Dispose();
        _displayInformation = null;
        // The id is reset with the object, so the next refresh always creates a new instance.
        _displayInformationId = 0;
    }

    private void OnAdvancedColorInfoChanged(DisplayInformation sender, object args)
    {
        _log.LogDebug("AdvancedColorInfoChanged received, refreshing preview monitor state");
        // The monitor handle does not change when color settings change, so the notification is
        // forced to make the engine re-read the display state.
        this.RaisePreviewMonitorChanged(forceNotification: true);
    }

    private void OnDisplayInformationDestroyed(DisplayInformation sender, object args)
    {
        _log.LogDebug("DisplayInformation destroyed, recreating subscription");
        // Unsubscribing disposes the destroyed instance. The refresh then creates a new one for
        // the environment's current display id, if an environment is still set.
        this.UnsubscribeDisplayInformation();
        this.RefreshDisplayInformationSubscription();
        this.RaisePreviewMonitorChanged(forceNotification: true);
    }

    /// <summary>
    /// Attempts to bind the preview context to the engine.
    /// </summary>
    private void TryBind()
    {
        if (_isBound)
        {
            return;
        }

        try
        {
            _engine.SetPreviewContext(this);
            _isBound = true;
            _log.LogDebug("Bound preview context to engine");

            // Initial notification
            this.RaiseSwapChainPanelChanged();
            this.RaisePanelSizeChanged();
            this.RaiseDpiScaleChanged();
            this.RaisePreviewMonitorChanged();
        }
        catch (Exception ex)
        {
            _log.LogDebug(ex, "Failed to bind preview context to engine");
        }
    }

    private void RaiseSwapChainPanelChanged()
    {
        if (!_isBound)
        {
            return;
        }

        // Deduplicate - don't notify if value hasn't changed
        if (_swapChainPanel == _lastNotifiedSwapChainPanel)
        {
            return;
        }

        _lastNotifiedSwapChainPanel = _swapChainPanel;
        _swapChainPanelChanged?.Invoke(this, _swapChainPanel);
    }

    private void RaisePanelSizeChanged()
    {
        if (!_isBound)
        {
            return;
        }

        if (_panelWidth == _lastNotifiedPanelWidth && _panelHeight == _lastNotifiedPanelHeight)
        {
            return;
        }

        _lastNotifiedPanelWidth = _panelWidth;
        _lastNotifiedPanelHeight = _panelHeight;
        // The uint dimensions are cast to int; in the default unchecked context, a value above
        // int.MaxValue would become negative.
        _panelSizeChanged?.Invoke(this, new SizeInt32 { Width = (int)_panelWidth, Height = (int)_panelHeight });
    }

    private void RaiseDpiScaleChanged()
    {
        if (!_isBound)
        {
            return;
        }

        // Same 0.001 tolerance as the callers, so small fluctuations never reach the engine.
        if (Math.Abs(_dpiScale - _lastNotifiedDpiScale) < 0.001f)
        {
            return;
        }

        _lastNotifiedDpiScale = _dpiScale;
        _dpiScaleChanged?.Invoke(this, _dpiScale);
    }

    private void RaisePreviewMonitorChanged(bool forceNotification = false)
    {
        if (!_isBound)
        {
            return;
        }

        // A forced notification skips only the duplicate check; without a binding nothing is sent.
        if (!forceNotification && _previewMonitor == _lastNotifiedMonitor)
        {
            return;
        }

        _lastNotifiedMonitor = _previewMonitor;
        _previewMonitorChanged?.Invoke(this, _previewMonitor);
    }

    private void SetRendererStatus(PreviewRendererStatus status)
    {
        if (_rendererStatus == status)
        {
            return;
        }

        _log.LogDebug("SwapChain renderer status changed: {OldStatus} -> {NewStatus}", _rendererStatus, status);
        _rendererStatus = status;
        // Handlers run on whichever thread called this method.
        this.RendererStatusChanged?.Invoke(this, status);
    }

    private readonly MediaCaptureEngine _engine;
    private readonly ILogger _log;

    /// <summary>
    /// Used to move engine callbacks, which may arrive off the UI thread, onto the queue before
    /// state is changed.
    /// </summary>
    private readonly IDispatcherQueueWrapper _dispatcherQueue;
    private bool _isBound;
    /// <summary>
    /// Volatile because it is read both on the thread that calls into IPreviewContext and inside
    /// dispatcher callbacks.
    /// </summary>
    private volatile bool _isDisposed;

    private XamlRoot? _xamlRoot;

    private ContentIslandEnvironment? _xamlRootEnvironment;
    private SwapChainPanel? _swapChainPanel;
    private DisplayInformation? _displayInformation;
    private ulong _displayInformationId;
    /// <summary>
    /// 0 until UpdatePreviewMonitor resolves a monitor for the current environment.
    /// </summary>
    private ulong _previewMonitor;

    private uint _panelWidth;
    private uint _panelHeight;
    private float _dpiScale = 1.0f;

    // Renderer status tracking for UI feedback
    private PreviewRendererStatus _rendererStatus;

    // Video frame dimensions for aspect ratio
    private uint _videoFrameWidth;
    private uint _videoFrameHeight;

    private SwapChainPanel? _lastNotifiedSwapChainPanel;
    private uint _lastNotifiedPanelWidth;
    private uint _lastNotifiedPanelHeight;
    /// <summary>
    /// Starts at -1 so the first DPI notification after binding fires for any non-negative scale.
    /// </summary>
    private float _lastNotifiedDpiScale = -1;
    private ulong _lastNotifiedMonitor;

    #region IPreviewContext implementation

    /// <summary>
    /// Exposed as object, so the engine gets the panel without a typed XAML dependency.
    /// </summary>
    object? IPreviewContext.SwapChainPanel => _swapChainPanel;

    SizeInt32 IPreviewContext.PanelSize => new SizeInt32 { Width = (int)_panelWidth, Height = (int)_panelHeight };

    float IPreviewContext.DpiScale => _dpiScale;

    ulong IPreviewContext.PreviewMonitor => _previewMonitor;
    /// <summary>
    /// These backing events are private and reachable only through the explicit interface events
    /// below, so only callers holding an IPreviewContext can subscribe.
    /// </summary>
    private event TypedEventHandler<IPreviewContext, object?>? _swapChainPanelChanged;
    private event TypedEventHandler<IPreviewContext, SizeInt32>? _panelSizeChanged;
    private event TypedEventHandler<IPreviewContext, float>? _dpiScaleChanged;
    private event TypedEventHandler<IPreviewContext, ulong>? _previewMonitorChanged;

    event TypedEventHandler<IPreviewContext, object?> IPreviewContext.SwapChainPanelChanged
    {
        add => this._swapChainPanelChanged += value;
        remove => this._swapChainPanelChanged -= value;
    }

    event TypedEventHandler<IPreviewContext, SizeInt32> IPreviewContext.PanelSizeChanged
    {
        add => this._panelSizeChanged += value;
        remove => this._panelSizeChanged -= value;
    }

    event TypedEventHandler<IPreviewContext, float> IPreviewContext.DpiScaleChanged
    {
        add => this._dpiScaleChanged += value;
        remove => this._dpiScaleChanged -= value;
    }

    event TypedEventHandler<IPreviewContext, ulong> IPreviewContext.PreviewMonitorChanged
    {
        add => this._previewMonitorChanged += value;
        remove => this._previewMonitorChanged -= value;
    }

    void IPreviewContext.NotifySwapChainRendererStatusChanged(Obvoto.MFComponents.MediaCapture.SwapChainRendererStatus status)
    {
        // Disposal is checked both before enqueuing and when the callback runs, since the object
        // can be disposed in between.
        if (_isDisposed)
        {
            return;
        }

        _dispatcherQueue.TryEnqueue(() =>
        {
            if (_isDisposed)
            {
                return;
            }

            // Running maps to Playing and Error maps to Error; every other engine status becomes
            // Stopped.
            PreviewRendererStatus newStatus = status switch
            {
                Obvoto.MFComponents.MediaCapture.SwapChainRendererStatus.Running => PreviewRendererStatus.Playing,
                Obvoto.MFComponents.MediaCapture.SwapChainRendererStatus.Error => PreviewRendererStatus.Error,
                _ => PreviewRendererStatus.Stopped,
            };

            if (_rendererStatus != newStatus)
            {
                this.SetRendererStatus(newStatus);
            }
        });
    }

    /// <summary>
    /// There is no duplicate check: the same size reported twice raises VideoSizeChanged twice.
    /// </summary>
    void IPreviewContext.NotifyVideoFrameSizeChanged(uint width, uint height)
    {
        if (_isDisposed)
        {
            return;
        }

        _dispatcherQueue.TryEnqueue(() =>
        {
            if (_isDisposed)
            {
                return;
            }

            _log.LogDebug("Video frame size changed: {Width}x{Height}", width, height);
            // The fields are updated before the event, so handlers that read VideoWidth and
            // VideoHeight see the new size.
            _videoFrameWidth = width;
            _videoFrameHeight = height;
            this.VideoSizeChanged?.Invoke(this, EventArgs.Empty);
        });
    }

    #endregion
}
