/*
 * Connects a MediaCaptureEngine's preview rendering to a WinUI swap chain panel by tracking the
 * panel, its pixel size, DPI scale and monitor, and pushing each change to the engine through
 * IPreviewContext events. Nothing is forwarded until TryBind has registered this object with the
 * engine, and binding then sends the current panel, size, scale and monitor. Each Raise method
 * remembers the last value it sent and skips repeats, so callers can invoke them freely. XamlRoot
 * and ContentIslandEnvironment events keep the scale, monitor and display-color subscription
 * current. Engine callbacks for renderer status and frame size are moved onto the dispatcher queue
 * before they touch state or raise public events.
 */
using System;
using System.Threading;
using Windows.Foundation;
using Windows.Graphics;
using Windows.Media.Capture;
using Windows.Media.Core;
using Windows.Media.Playback;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.MFComponents.MediaCapture;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Content;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
#nullable enable
namespace Obvoto.Studio.Services
{
internal sealed class MediaCaptureEnginePreviewContext : IPreviewController, IPreviewContext, IDisposable
{
private readonly MediaCaptureEngine _engine;
private readonly ILogger _log;
private readonly IDispatcherQueueWrapper _dispatcherQueue;
private readonly IDisplayColorChangeMonitor _displayColorMonitor;
private bool _isBound;
/// <summary>
/// Volatile because engine and display-color callbacks read it, and they may arrive off the UI
/// thread.
/// </summary>
private volatile bool _isDisposed;
private XamlRoot? _xamlRoot;
private ContentIslandEnvironment? _xamlRootEnvironment;
private SwapChainPanel? _swapChainPanel;
private IDisposable? _displayColorSubscription;
/// <summary>
/// DisplayId value the current color subscription was made for, so an unchanged display keeps its
/// existing subscription.
/// </summary>
private ulong _displayColorSubscriptionId;
/// <summary>
/// Monitor handle from Win32Interop stored as ulong; it keeps its last value when there is no
/// environment or the lookup throws.
/// </summary>
private ulong _previewMonitor;
private uint _panelWidth;
private uint _panelHeight;
private float _dpiScale = 1.0f;
/// <summary>
/// Starts at -1 so the first DPI notification after binding always fires: with a scale of 1.0 the
/// difference is 2.0, well above 0.001.
/// </summary>
private float _lastNotifiedDpiScale = -1.0f;
private PreviewRendererStatus _rendererStatus;
private uint _videoFrameWidth;
private uint _videoFrameHeight;
/// <summary>
/// Last values sent to the engine. Panel width and height also start at 0, so a 0x0 panel is not
/// announced at bind.
/// </summary>
private SwapChainPanel? _lastNotifiedSwapChainPanel;
private uint _lastNotifiedPanelWidth;
private uint _lastNotifiedPanelHeight;
private ulong _lastNotifiedMonitor;
public event EventHandler<PreviewRendererStatus>? RendererStatusChanged;
public event EventHandler? VideoSizeChanged;
public MediaCaptureEnginePreviewContext(MediaCaptureEngine engine,
IDispatcherQueueWrapper dispatcherQueue,
IDisplayColorChangeMonitor displayColorMonitor,
ILogger log)
{
_engine = engine;
_dispatcherQueue = dispatcherQueue;
_displayColorMonitor = displayColorMonitor;
_log = log;
}
/// <summary>
/// Running it twice has no further effect. It detaches the display-color subscription and the XAML
/// handlers, then clears the public event handlers.
/// </summary>
public void Dispose()
{
if (_isDisposed) return;
_isDisposed = true;
UnsubscribeDisplayColor();
if (_xamlRoot != null) _xamlRoot.Changed -= OnXamlRootChanged;
if (_xamlRootEnvironment != null) _xamlRootEnvironment.StateChanged -= OnXamlRootEnvironmentChanged;
_log.LogDebug("MediaCaptureEnginePreviewContext disposed");
RendererStatusChanged = null;
VideoSizeChanged = null;
}
public bool IsSwapChainSupported => true;
public PreviewRendererStatus RendererStatus => _rendererStatus;
public uint VideoWidth => _videoFrameWidth;
public uint VideoHeight => _videoFrameHeight;
/// <summary>
/// Refreshes the monitor and starts preview before creating the stream sources. The audio source is
/// returned only when the engine reports audio, and each call builds new sources.
/// </summary>
public (IMediaPlaybackSource VideoSource, IMediaPlaybackSource? AudioSource) GetMediaSources()
{
UpdatePreviewMonitor();
_engine.StartPreview();
var videoStreamSource = _engine.CreatePreviewStreamSource(MediaStreamType.VideoPreview);
var mediaSource = MediaSource.CreateFromMediaStreamSource(videoStreamSource);
IMediaPlaybackSource? audioSource = null;
if (_engine.HasAudio)
{
var audioStreamSource = _engine.CreatePreviewStreamSource(MediaStreamType.Audio);
audioSource = MediaSource.CreateFromMediaStreamSource(audioStreamSource);
}
return (mediaSource, audioSource);
}
/// <summary>
/// Builds a separate audio MediaSource on each call, independent of GetMediaSources.
/// </summary>
public IMediaPlaybackSource? GetAudioSource()
{
if (!_engine.HasAudio)
{
return null;
}
var audioStreamSource = _engine.CreatePreviewStreamSource(MediaStreamType.Audio);
return MediaSource.CreateFromMediaStreamSource(audioStreamSource);
}
public void SetXamlRoot(XamlRoot? xamlRoot)
{
// The same root, including null twice, returns early so handlers are never attached twice.
if (ReferenceEquals(_xamlRoot, xamlRoot))
{
return;
}
if (_xamlRoot != null)
{
_xamlRoot.Changed -= OnXamlRootChanged;
}
if (_xamlRootEnvironment != null)
{
_xamlRootEnvironment.StateChanged -= OnXamlRootEnvironmentChanged;
}
// Earlier values are kept so that, once bound, only real changes are reported.
var previousDpiScale = _dpiScale;
var previousMonitor = _previewMonitor;
_xamlRoot = xamlRoot;
_xamlRootEnvironment = _xamlRoot?.ContentIslandEnvironment;
if (_xamlRoot != null)
{
_xamlRoot.Changed += OnXamlRootChanged;
}
if (_xamlRootEnvironment != null)
{
_xamlRootEnvironment.StateChanged += OnXamlRootEnvironmentChanged;
}
UpdateDpiScale();
UpdatePreviewMonitor();
RefreshDisplayColorSubscription();
TryBind();
// If binding fails nothing is reported; if it just succeeded, TryBind already sent current values
// and the checks below are deduplicated away.
if (!_isBound)
{
return;
}
// Tolerance of 0.001: 1.25 and 1.2505 count as equal.
if (Math.Abs(_dpiScale - previousDpiScale) >= 0.001f)
{
RaiseDpiScaleChanged();
}
if (_previewMonitor != previousMonitor)
{
RaisePreviewMonitorChanged();
}
}
/// <summary>
/// Stores the panel, then binds. When already bound it announces the new panel and any monitor
/// move. Preview is started whether or not binding succeeded.
/// </summary>
public void InitializeSwapChain(SwapChainPanel swapChainPanel)
{
_log.LogDebug("InitializeSwapChain called with panel: {Panel}", swapChainPanel?.GetHashCode());
_swapChainPanel = swapChainPanel;
var previousMonitor = _previewMonitor;
UpdatePreviewMonitor();
var wasBound = _isBound;
TryBind();
if (wasBound)
{
RaiseSwapChainPanelChanged();
if (_previewMonitor != previousMonitor)
{
RaisePreviewMonitorChanged();
}
}
_engine.StartPreview();
}
/// <summary>
/// An engine failure is logged and swallowed so the panel is still cleared, the status becomes
/// Stopped and, when bound, the null panel is announced.
/// </summary>
public void StopPreview()
{
_log.LogDebug("Stopping preview");
try
{
_engine.StopPreview();
}
catch (Exception ex)
{
_log.LogDebug(ex, "Failed to stop preview during StopPreview");
}
_swapChainPanel = null;
SetRendererStatus(PreviewRendererStatus.Stopped);
RaiseSwapChainPanelChanged();
}
/// <summary>
/// Only changed parts are raised: going from 800x600 at 1.25 to 800x600 at 1.5 raises only the DPI
/// change. This scale and UpdateDpiScale both write _dpiScale, and whichever runs last wins.
/// </summary>
public void SetSwapChainSize(uint width, uint height, float dpiScale)
{
var panelSizeChanged = _panelWidth != width || _panelHeight != height;
var dpiScaleChanged = Math.Abs(_dpiScale - dpiScale) >= 0.001f;
if (!panelSizeChanged && !dpiScaleChanged)
{
return;
}
_log.LogDebug("SetSwapChainSize called: {Width}x{Height} dpiScale={DpiScale}", width, height, dpiScale);
if (dpiScaleChanged)
{
_dpiScale = dpiScale;
RaiseDpiScaleChanged();
}
if (panelSizeChanged)
{
_panelWidth = width;
_panelHeight = height;
RaisePanelSizeChanged();
}
}
private void OnXamlRootChanged(XamlRoot sender, XamlRootChangedEventArgs args)
{
// The root can move to another content island environment, so the StateChanged handler is moved to
// the new one.
var newEnvironment = _xamlRoot?.ContentIslandEnvironment;
if (!ReferenceEquals(_xamlRootEnvironment, newEnvironment))
{
if (_xamlRootEnvironment != null)
{
_xamlRootEnvironment.StateChanged -= OnXamlRootEnvironmentChanged;
}
_xamlRootEnvironment = newEnvironment;
if (_xamlRootEnvironment != null)
{
_xamlRootEnvironment.StateChanged += OnXamlRootEnvironmentChanged;
}
_log.LogDebug("XamlRoot ContentIslandEnvironment changed, updating preview monitor");
}
var previousDpiScale = _dpiScale;
UpdateDpiScale();
if (Math.Abs(_dpiScale - previousDpiScale) >= 0.001f)
{
RaiseDpiScaleChanged();
}
var previousMonitor = _previewMonitor;
UpdatePreviewMonitor();
if (_previewMonitor != previousMonitor)
{
RaisePreviewMonitorChanged();
}
}
/// <summary>
/// Reacts only to display id changes. force:true notifies the engine even when the resulting
/// monitor handle is the same.
/// </summary>
private void OnXamlRootEnvironmentChanged(
ContentIslandEnvironment sender,
ContentEnvironmentStateChangedEventArgs args)
{
if (!args.DidDisplayIdChange)
{
return;
}
UpdatePreviewMonitor();
RefreshDisplayColorSubscription();
RaisePreviewMonitorChanged(force: true);
}
private void UpdateDpiScale()
{
if (_xamlRoot == null)
{
return;
}
// RasterizationScale is, for example, 1.5 at 150% display scaling.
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
// Failures are logged and the previous monitor value is kept.
var monitor = Microsoft.UI.Win32Interop.GetMonitorFromDisplayId(_xamlRootEnvironment.DisplayId);
_previewMonitor = (ulong)monitor;
}
catch (Exception ex)
{
_log.LogDebug(ex, "Failed to update preview monitor");
}
}
/// <summary>
/// Keeps at most one subscription, tied to the current DisplayId, and resubscribes only when that
/// id changes.
/// </summary>
private void RefreshDisplayColorSubscription()
{
if (_isDisposed)
{
return;
}
if (_xamlRootEnvironment == null)
{
UnsubscribeDisplayColor();
return;
}
var displayId = _xamlRootEnvironment.DisplayId;
if (Volatile.Read(ref _displayColorSubscription) != null && _displayColorSubscriptionId == displayId.Value)
{
return;
}
UnsubscribeDisplayColor();
var subscription = _displayColorMonitor.Subscribe(
displayId,
OnAdvancedColorInfoChanged,
() => DisplayDiagnostics.DescribeWindow(_xamlRoot, _xamlRootEnvironment));
_displayColorSubscriptionId = displayId.Value;
Volatile.Write(ref _displayColorSubscription, subscription);
// Dispose may run between the first check and the write above and find no subscription to release,
// so this second check releases the new one.
if (_isDisposed)
{
UnsubscribeDisplayColor();
}
}
private void UnsubscribeDisplayColor()
{
// Exchange lets only one caller dispose a given subscription when Dispose and a refresh race.
var subscription = Interlocked.Exchange(ref _displayColorSubscription, null);
subscription?.Dispose();
}
/// <summary>
/// The monitor handle has not changed here, so force:true is needed for the engine to be notified.
/// </summary>
private void OnAdvancedColorInfoChanged()
{
if (_isDisposed)
{
return;
}
_log.LogDebug("Advanced color info changed, refreshing preview monitor state");
RaisePreviewMonitorChanged(force: true);
}
/// <summary>
/// Registers with the engine once. On success it sends the panel, size, scale and monitor, each
/// still deduplicated. On an exception it stays unbound, and the next SetXamlRoot or
/// InitializeSwapChain tries again.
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
RaiseSwapChainPanelChanged();
RaisePanelSizeChanged();
RaiseDpiScaleChanged();
RaisePreviewMonitorChanged();
}
catch (Exception ex)
{
_log.LogDebug(ex, "Failed to bind preview context to engine");
}
}
/// <summary>
/// All four Raise methods do nothing before binding and skip values equal to the last one sent.
/// </summary>
private void RaiseSwapChainPanelChanged()
{
if (!_isBound)
{
return;
}
if (ReferenceEquals(_swapChainPanel, _lastNotifiedSwapChainPanel))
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
// The unsigned panel size is cast to int for SizeInt32.
_panelSizeChanged?.Invoke(this, new SizeInt32 { Width = (int)_panelWidth, Height = (int)_panelHeight });
}
private void RaiseDpiScaleChanged()
{
if (!_isBound)
{
return;
}
if (Math.Abs(_dpiScale - _lastNotifiedDpiScale) < 0.001f)
{
return;
}
_lastNotifiedDpiScale = _dpiScale;
_dpiScaleChanged?.Invoke(this, _dpiScale);
}
private void RaisePreviewMonitorChanged(bool force = false)
{
if (!_isBound)
{
return;
}
// force bypasses the dedup but still records the value as last sent.
if (!force && _previewMonitor == _lastNotifiedMonitor)
{
return;
}
_lastNotifiedMonitor = _previewMonitor;
_previewMonitorChanged?.Invoke(this, _previewMonitor);
}
/// <summary>
/// Raises RendererStatusChanged only on an actual change.
/// </summary>
private void SetRendererStatus(PreviewRendererStatus status)
{
if (_rendererStatus == status)
{
return;
}
_log.LogDebug("SwapChain renderer status changed: {OldStatus} -> {NewStatus}", _rendererStatus, status);
_rendererStatus = status;
RendererStatusChanged?.Invoke(this, status);
}
object? IPreviewContext.SwapChainPanel => _swapChainPanel;
SizeInt32 IPreviewContext.PanelSize => new()
{
Width = (int)_panelWidth,
Height = (int)_panelHeight
};
float IPreviewContext.DpiScale => _dpiScale;
ulong IPreviewContext.PreviewMonitor => _previewMonitor;
/// <summary>
/// Private backing events behind the explicit interface accessors below, raised only through the
/// Raise methods.
/// </summary>
private event TypedEventHandler<IPreviewContext, object?>? _swapChainPanelChanged;
private event TypedEventHandler<IPreviewContext, SizeInt32>? _panelSizeChanged;
private event TypedEventHandler<IPreviewContext, float>? _dpiScaleChanged;
private event TypedEventHandler<IPreviewContext, ulong>? _previewMonitorChanged;
event TypedEventHandler<IPreviewContext, object?>? IPreviewContext.SwapChainPanelChanged
{
add => _swapChainPanelChanged += value;
remove => _swapChainPanelChanged -= value;
}
event TypedEventHandler<IPreviewContext, SizeInt32>? IPreviewContext.PanelSizeChanged
{
add => _panelSizeChanged += value;
remove => _panelSizeChanged -= value;
}
event TypedEventHandler<IPreviewContext, float>? IPreviewContext.DpiScaleChanged
{
add => _dpiScaleChanged += value;
remove => _dpiScaleChanged -= value;
}
event TypedEventHandler<IPreviewContext, ulong>? IPreviewContext.PreviewMonitorChanged
{
add => _previewMonitorChanged += value;
remove => _previewMonitorChanged -= value;
}
/// <summary>
/// The engine may call this from another thread. Playing and Error map directly and every other
/// status maps to Stopped. If TryEnqueue does not queue the work, the update is lost.
/// </summary>
void IPreviewContext.NotifySwapChainRendererStatusChanged(SwapChainRendererStatus status)
{
if (_isDisposed)
{
return;
}
_dispatcherQueue.TryEnqueue(() =>
{
// Checked again because Dispose can run between queueing and execution.
if (_isDisposed)
{
return;
}
var rendererStatus = status switch
{
SwapChainRendererStatus.Playing => PreviewRendererStatus.Playing,
SwapChainRendererStatus.Error => PreviewRendererStatus.Error,
_ => PreviewRendererStatus.Stopped
};
if (_rendererStatus != rendererStatus)
{
SetRendererStatus(rendererStatus);
}
});
}
void IPreviewContext.NotifyVideoFrameSizeChanged(uint width, uint height)
{
if (_isDisposed)
{
return;
}
// The size is stored on the dispatcher before VideoSizeChanged, so handlers reading VideoWidth and
// VideoHeight see the new values.
_dispatcherQueue.TryEnqueue(() =>
{
if (_isDisposed)
{
return;
}
_log.LogDebug("Video frame size changed: {Width}x{Height}", width, height);
_videoFrameWidth = width;
_videoFrameHeight = height;
VideoSizeChanged?.Invoke(this, EventArgs.Empty);
});
}
}
}
