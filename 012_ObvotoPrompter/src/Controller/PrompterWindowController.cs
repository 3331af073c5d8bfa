/*
 * Owns one prompter host window: it creates and places the window, relays the window's events to
 * its own subscribers, and keeps a placement target (mode, position, size) that later show
 * requests reapply. SetPlacementTarget records the target before each ApplyPlacement.
 * OnAppWindowChanged keeps the target in step with a restored floating window and queues a check
 * that hides a fullscreen window whose bounds Windows did not keep. While KeepWindowHidden is set,
 * every show path ends hidden. ClosePrompterWindow, reached through Dispose, detaches all handlers
 * before closing and clears the window reference.
 */
using System.IO.Abstractions;
using System.Text.Json;

using Obvoto.BaseClasses.WinUI;
using Obvoto.BaseClasses.WinUI.Theme;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.Prompter.Datatypes.Devices;
using Obvoto.Prompter.Datatypes.Extensions;
using Obvoto.Prompter.Rendering;
using Obvoto.Prompter.Views.Content.Prompter;

using Microsoft.Extensions.Logging;
using Microsoft.UI;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Windowing;
using Microsoft.UI.Xaml.Controls;

using Windows.Foundation;
using Windows.Graphics;

namespace Obvoto.Prompter.Controller;

public sealed class PrompterWindowController : IDisposable, IPrompterHost
{
    private readonly IAppThemeWatcher                     _appThemeWatcher;
    private readonly IFileSystem                          _fileSystem;
    private readonly IApplicationConfiguration            _applicationConfiguration;
    private readonly IDispatcherQueueWrapper              _dispatcherQueueWrapper;
    private readonly ILoggerFactory                       _loggerFactory;
    private readonly string                               _title;
    private readonly ILogger<PrompterWindowController>    _logger;
    /// <summary>
    /// Last requested placement. ShowPrompterWindow reapplies it, VerifyVisibleFullscreenPlacement
    /// compares against it, and SyncFloatingPlacementTarget overwrites it with the actual bounds of
    /// a restored floating window.
    /// </summary>
    private          PrompterWindowMode                   _targetWindowMode;
    private          Point                                _targetPosition;
    private          Size                                 _targetSize;
    /// <summary>
    /// Cached so that a window created later receives the same value at creation.
    /// </summary>
    private          string?                              _windowModeLockedName;
    private          bool                                 _keepWindowHidden;

    public PrompterWindowController(
        IAppThemeWatcher                  appThemeWatcher,
        IFileSystem                       fileSystem,
        IApplicationConfiguration         applicationConfiguration,
        IDispatcherQueueWrapper           dispatcherQueueWrapper,
        ILoggerFactory                    loggerFactory,
        string                            title = "PrompterWindow")
    {
        _appThemeWatcher = appThemeWatcher;
        _fileSystem = fileSystem;
        _applicationConfiguration = applicationConfiguration;
        _dispatcherQueueWrapper   = dispatcherQueueWrapper;
        _loggerFactory            = loggerFactory;
        _title                    = title;
        _logger   = _loggerFactory.CreateLogger<PrompterWindowController>();
    }

    // ─── Properties ─────────────────────────────────────────────────────────

    /// <summary>Gets the managed Prompter host window after it has been created.</summary>
    public PrompterWindow? PrompterWindow { get; private set; }

    /// <summary>Raised when JavaScript posts a message through the prompter WebView bridge.</summary>
    public event EventHandler<JsonElement>? WebViewMessageReceived;

    /// <summary>Raised when the prompter renderer requests a window mode change.</summary>
    public event EventHandler<PrompterWindowMode>? WindowModeChangeRequested;

    /// <summary>Raised when the prompter renderer requests a Fullscreen change.</summary>
    public event EventHandler<bool>? FullscreenChangeRequested;

    /// <summary>Raised when the prompter window requests to be turned off.</summary>
    public event EventHandler? TurnOffRequested;

    /// <summary>Raised after the effective Prompter AppWindow bounds change.</summary>
    internal event EventHandler? WindowChanged;

    /// <summary>Raised when the prompter window reports a content size change.</summary>
    internal event EventHandler? ContentSizeChanged;

    /// <summary>Raised when the prompter window reports that its preview surface was lost.</summary>
    internal event EventHandler? PreviewSurfaceInvalidated;

    // ─── Public API ─────────────────────────────────────────────────────────

    /// <summary>Gets a value indicating whether the prompter window is ready to receive commands.</summary>
    public bool IsReady => PrompterWindow?._coreWebView2 != null;

    /// <summary>
    /// Setting true hides the window at once; setting false does not show it, so the window stays
    /// hidden until ShowPrompterWindow or a new window is created.
    /// </summary>
    internal bool KeepWindowHidden
    {
        get => _keepWindowHidden;
        set
        {
            // An unchanged value returns early, so assigning true again does not call
            // HidePrompterWindow a second time.
            if (_keepWindowHidden == value)
            {
                return;
            }

            _keepWindowHidden = value;
            if (value)
            {
                HidePrompterWindow();
            }
        }
    }

    /// <summary>
    ///     Creates a new prompter window and shows it.
    /// </summary>
    public void CreatePrompterWindow(Point position, Size size, PrompterMode contentMode, PrompterWindowMode windowMode, bool hideContextMenu, bool startHidden = false, string? windowTitle = null)
    {
        // The KeepWindowHidden override wins even when the caller asked for a visible start.
        startHidden |= KeepWindowHidden;

        // The target is recorded before the window exists, so Changed events raised by the
        // placement below are already checked against the new target.
        SetPlacementTarget(windowMode, position, size);
        PrompterWindow   =  new PrompterWindow(_appThemeWatcher, _fileSystem, _applicationConfiguration, _loggerFactory.CreateLogger<PrompterWindow>(), windowMode, contentMode, hideContextMenu);
        PrompterWindow.SetTitle(windowTitle ?? _title);
        // All handlers are attached before ApplyPlacement, so bounds changes from the first
        // placement reach OnAppWindowChanged.
        PrompterWindow.AppWindow.Changed              += OnAppWindowChanged;
        PrompterWindow.WebViewMessageReceived         += OnWebMessageReceived;
        PrompterWindow.WindowModeChangeRequested      += OnWindowModeChangeRequested;
        PrompterWindow.FullscreenChangeRequested      += OnFullscreenChangeRequested;
        PrompterWindow.SetWindowModeLockedName(_windowModeLockedName);
        PrompterWindow.TurnOffRequested       += OnTurnOffRequested;
        PrompterWindow.PreviewSurfaceLost     += OnPreviewSurfaceLost;
        PrompterWindow.ContentSizeChanged     += OnContentSizeChanged;
        PrompterWindow.ApplyPlacement(windowMode, position, size);
        // With startHidden the window is hidden both before and after the first Show, so it goes
        // through one show cycle but ends hidden.
        if (startHidden)
        {
            PrompterWindow.AppWindow.Hide();
        }

        _logger.LogInformation("Showing prompter window at pos=({X},{Y}) size=({Width}x{Height}) mode={Mode} startHidden={StartHidden}",
                               position.X,
                               position.Y,
                               size.Width,
                               size.Height,
                               windowMode,
                               startHidden
                              );

        // Shown without activation, so the prompter window does not take focus.
        PrompterWindow.AppWindow.Show(activateWindow: false);
        if (startHidden)
        {
            _logger.LogDebug("Re-hiding prompter window immediately after first show");
            PrompterWindow.AppWindow.Hide();
        }
    }

    /// <summary>
    /// Re-raised with this controller as sender and empty args, whereas the mode, fullscreen,
    /// turn-off and message relays pass the window's sender through.
    /// </summary>
    private void OnPreviewSurfaceLost(object? sender, EventArgs e) => PreviewSurfaceInvalidated?.Invoke(this, EventArgs.Empty);

    /// <summary>
    ///     Gets the window's preview SwapChainPanel.
    ///     Returns null if the window has not been created.
    /// </summary>
    internal SwapChainPanel? PreviewPanel => PrompterWindow?.PreviewPanel;

    /// <summary>Sets the visibility of the preview layer and shows the window when the layer becomes visible.</summary>
    internal void ShowPreviewLayer(bool visible, bool hideContent)
    {
        if (PrompterWindow == null)
        {
            return;
        }

        PrompterWindow.SetPreviewLayerVisible(visible, hideContent);
        if (visible)
        {
            ShowPrompterWindow();
        }
    }

    /// <summary>Updates the video dimensions used by the renderer preview background layer.</summary>
    internal void SetPreviewVideoSize(uint width, uint height) => PrompterWindow?.SetPreviewVideoSize(width, height);

    /// <summary>Refreshes the prompter window's content compositing, or invokes the callback directly when no window exists.</summary>
    internal void RefreshContentCompositing(Action? onRebuilt = null)
    {
        // With no window the callback still runs, synchronously, so code waiting for the rebuild
        // continues.
        if (PrompterWindow == null)
        {
            onRebuilt?.Invoke();
            return;
        }

        PrompterWindow.RefreshContentCompositing(onRebuilt);
    }

    internal void SetWindowModeLockedName(string? lockedName)
    {
        // Stored even when no window exists, so CreatePrompterWindow can apply it later.
        _windowModeLockedName = lockedName;
        PrompterWindow?.SetWindowModeLockedName(lockedName);
    }

    internal void UpdateWindowTitle(string windowTitle) => PrompterWindow?.SetTitle(windowTitle);

    private void OnWindowModeChangeRequested(object? sender, PrompterWindowMode e) => WindowModeChangeRequested?.Invoke(sender, e);

    private void OnFullscreenChangeRequested(object? sender, bool e) => FullscreenChangeRequested?.Invoke(sender, e);

    private void OnTurnOffRequested(object? sender, EventArgs e) => TurnOffRequested?.Invoke(sender, e);

    private void OnContentSizeChanged(object? sender, EventArgs e) => ContentSizeChanged?.Invoke(this, EventArgs.Empty);

    private void OnAppWindowChanged(AppWindow sender, AppWindowChangedEventArgs args)
    {
        // Changes that touch neither position nor size (visibility, presenter, z-order) are
        // ignored and do not raise WindowChanged.
        if (!args.DidPositionChange && !args.DidSizeChange)
        {
            return;
        }

        _logger.LogDebug("Prompter AppWindow changed: positionChanged={PositionChanged}, sizeChanged={SizeChanged}, visible={IsVisible}, actual pos=({X},{Y}) size=({Width}x{Height}), requested pos=({RequestedX},{RequestedY}) size=({RequestedWidth}x{RequestedHeight}), mode={Mode}",
                         args.DidPositionChange,
                         args.DidSizeChange,
                         sender.IsVisible,
                         sender.Position.X,
                         sender.Position.Y,
                         sender.Size.Width,
                         sender.Size.Height,
                         _targetPosition.X,
                         _targetPosition.Y,
                         _targetSize.Width,
                         _targetSize.Height,
                         _targetWindowMode
                        );
        WindowChanged?.Invoke(this, EventArgs.Empty);
        // A visible floating window's target follows the user's moves and resizes, so a later
        // ShowPrompterWindow restores the last bounds instead of the originally requested ones.
        if (_targetWindowMode == PrompterWindowMode.Floating && sender.IsVisible)
        {
            SyncFloatingPlacementTarget();
        }

        if (_targetWindowMode is PrompterWindowMode.Fullscreen && sender.IsVisible)
        {
            // Verification runs later on the dispatcher queue, after this change notification has
            // been handled, rather than inside it.
            _dispatcherQueueWrapper.TryEnqueue(VerifyVisibleFullscreenPlacement);
        }
    }

    private void SyncFloatingPlacementTarget()
    {
        // Only a restored overlapped window is captured; maximized or minimized bounds never
        // replace the target.
        if (PrompterWindow?.AppWindow.Presenter is not OverlappedPresenter presenter || presenter.State != OverlappedPresenterState.Restored)
        {
            return;
        }

        // Size comes back in DPI-scaled logical units; a zero or negative size is rejected so the
        // target never collapses.
        if (!TryGetCurrentWindowMetrics(out WindowId _, out Point actualPosition, out Size actualSize) || actualSize.Width <= 0 || actualSize.Height <= 0)
        {
            return;
        }

        _targetPosition = actualPosition;
        _targetSize     = actualSize;
    }

    internal void ApplyWindowMode(PrompterWindowMode mode, Point position, Size size, bool hideAfter = false)
    {
        // Placement is queued on the dispatcher and this method returns before it runs; the
        // TryEnqueue result is discarded.
        _ = _dispatcherQueueWrapper.TryEnqueue((DispatcherQueueHandler) (() => ApplyWindowModeCore(mode, position, size, hideAfter)));
    }

    private void ApplyWindowModeCore(PrompterWindowMode mode, Point position, Size size, bool hideAfter)
    {
        // The window may have been closed between enqueueing and execution.
        if (PrompterWindow == null)
        {
            return;
        }

        SetPlacementTarget(mode, position, size);
        _logger.LogDebug("Applying prompter window mode {Mode} at pos=({X},{Y}) size=({Width}x{Height}) hideAfter={HideAfter}",
                         mode,
                         position.X,
                         position.Y,
                         size.Width,
                         size.Height,
                         hideAfter
                        );
        PrompterWindow.ApplyPlacement(mode, position, size);
        // KeepWindowHidden hides the window here too, even when the caller did not ask for
        // hideAfter.
        if (hideAfter || KeepWindowHidden)
        {
            PrompterWindow.AppWindow.Hide();
        }
    }

    /// <summary>Hides the prompter window without closing it.</summary>
    public void HidePrompterWindow()
    {
        _logger.LogDebug("Hiding prompter window");
        PrompterWindow?.AppWindow.Hide();
    }

    /// <summary>Shows the existing prompter window if it has been created and is hidden, reapplying its target placement.</summary>
    public void ShowPrompterWindow()
    {
        if (KeepWindowHidden)
        {
            _logger.LogDebug("Ignoring show request while the prompter window is kept hidden");
            return;
        }

        if (PrompterWindow is not { } prompterWindow)
        {
            return;
        }

        // An already visible window is not repositioned, so its current bounds are not overwritten
        // with a possibly older target.
        if (prompterWindow.AppWindow.IsVisible)
        {
            _logger.LogDebug("Prompter window is already visible; leaving its current placement untouched");
            return;
        }

        _logger.LogDebug("Showing prompter window after reapplying target placement at pos=({X},{Y}) size=({Width}x{Height}) mode={Mode}",
                         _targetPosition.X,
                         _targetPosition.Y,
                         _targetSize.Width,
                         _targetSize.Height,
                         _targetWindowMode
                        );
        prompterWindow.ApplyPlacement(_targetWindowMode, _targetPosition, _targetSize);
        prompterWindow.AppWindow.Show(activateWindow: false);
        // Fullscreen placement is applied both before and after Show; the verification below then
        // checks the outcome.
        if (_targetWindowMode == PrompterWindowMode.Fullscreen)
        {
            prompterWindow.ApplyPlacement(_targetWindowMode, _targetPosition, _targetSize);
        }

        PointInt32 actualPosition = prompterWindow.AppWindow.Position;
        SizeInt32  actualSize     = prompterWindow.AppWindow.Size;
        _logger.LogInformation("Prompter window shown with actual bounds pos=({X},{Y}) size=({Width}x{Height}); requested pos=({RequestedX},{RequestedY}) size=({RequestedWidth}x{RequestedHeight})",
                               actualPosition.X,
                               actualPosition.Y,
                               actualSize.Width,
                               actualSize.Height,
                               _targetPosition.X,
                               _targetPosition.Y,
                               _targetSize.Width,
                               _targetSize.Height
                              );
        // Does nothing unless the target mode is Fullscreen.
        VerifyVisibleFullscreenPlacement();
    }

    private void VerifyVisibleFullscreenPlacement()
    {
        if (PrompterWindow is not { } prompterWindow || !prompterWindow.AppWindow.IsVisible || _targetWindowMode != PrompterWindowMode.Fullscreen)
        {
            return;
        }

        PointInt32 actualPosition = prompterWindow.AppWindow.Position;
        SizeInt32  actualSize     = prompterWindow.AppWindow.Size;
        // Target doubles are rounded to ints and the size is clamped to at least 1, then compared
        // directly with the AppWindow values. Example: a target of 1919.6 x 1080 expects 1920 x
        // 1080, and a width of 0.3 rounds to 0 and expects 1.
        if (actualPosition.X != (int) Math.Round(_targetPosition.X) ||
            actualPosition.Y != (int) Math.Round(_targetPosition.Y) ||
            actualSize.Width != Math.Max(1, (int) Math.Round(_targetSize.Width)) ||
            actualSize.Height != Math.Max(1, (int) Math.Round(_targetSize.Height)))
        {
            _logger.LogWarning("Hiding Prompter renderer because Windows did not retain the requested display bounds; actual pos=({X},{Y}) size=({Width}x{Height}), requested pos=({RequestedX},{RequestedY}) size=({RequestedWidth}x{RequestedHeight})",
                               actualPosition.X,
                               actualPosition.Y,
                               actualSize.Width,
                               actualSize.Height,
                               _targetPosition.X,
                               _targetPosition.Y,
                               _targetSize.Width,
                               _targetSize.Height
                              );
            // The window is only hidden and the target is kept, so a later ShowPrompterWindow
            // tries the same placement again.
            prompterWindow.AppWindow.Hide();
        }
    }

    /// <summary>
    /// Stores the values as given, without validation; callers apply the placement separately.
    /// </summary>
    private void SetPlacementTarget(PrompterWindowMode mode, Point position, Size size)
    {
        _targetWindowMode = mode;
        _targetPosition   = position;
        _targetSize       = size;
    }

    internal bool TryGetCurrentWindowMetrics(out WindowId windowId, out Point position, out Size size)
    {
        if (PrompterWindow is not { } prompterWindow)
        {
            windowId = default;
            position = default;
            size     = default;
            return false;
        }

        windowId = prompterWindow.AppWindow.Id;
        // Position is taken as-is from AppWindow, while only the size below is divided by the DPI
        // scale.
        position = prompterWindow.AppWindow.Position.ToPoint();
        double dpiScale = prompterWindow.DpiScale;
        // A non-positive scale falls back to 1, which avoids dividing by zero or flipping the
        // sign.
        if (dpiScale <= 0)
        {
            dpiScale = 1;
        }

        SizeInt32 actualSize = prompterWindow.AppWindow.Size;
        // Example: 1500 x 1000 pixels at DpiScale 1.5 gives 1000 x 666.67.
        size = new Size(actualSize.Width  / dpiScale, actualSize.Height  / dpiScale);
        return true;
    }

    internal bool TryGetPrimaryViewport(out Size logicalSize)
    {
        if (PrompterWindow is not { } prompterWindow)
        {
            logicalSize = default;
            return false;
        }

        // ContentSize is preferred; if either dimension is non-positive, the window Bounds are
        // used instead, and false is returned when those are empty too.
        logicalSize = prompterWindow.ContentSize;
        if (logicalSize.Width <= 0 || logicalSize.Height <= 0)
        {
            Rect bounds = prompterWindow.Bounds;
            logicalSize = new Size(bounds.Width, bounds.Height);
        }

        return logicalSize.Width > 0 && logicalSize.Height > 0;
    }

    /// <summary>
    ///     Executes a JavaScript fragment on the renderer and returns the serialized completion value.
    /// </summary>
    public async Task<string> ExecuteScriptAsync(string script)
    {
        // Returns an empty string until the WebView core exists, which is the same condition
        // IsReady checks.
        if (PrompterWindow?._coreWebView2 is not { } coreWebView)
        {
            return string.Empty;
        }

        // WebView2 returns the script's completion value as a JSON-serialized string.
        return await coreWebView.ExecuteScriptAsync(script);
    }

    /// <summary>
    ///     Handles messages posted from the WebView2 host page.
    /// </summary>
    private void OnWebMessageReceived(object? sender, JsonElement message) => WebViewMessageReceived?.Invoke(sender, message);

    /// <summary>
    ///     Closes the prompter window.
    /// </summary>
    private void ClosePrompterWindow()
    {
        if (PrompterWindow == null)
        {
            return;
        }

        // Handlers are detached before CloseWindow, so events raised during or after closing no
        // longer reach this controller.
        PrompterWindow.AppWindow.Changed              -= OnAppWindowChanged;
        PrompterWindow.WebViewMessageReceived         -= OnWebMessageReceived;
        PrompterWindow.WindowModeChangeRequested      -= OnWindowModeChangeRequested;
        PrompterWindow.FullscreenChangeRequested      -= OnFullscreenChangeRequested;
        PrompterWindow.TurnOffRequested               -= OnTurnOffRequested;
        PrompterWindow.PreviewSurfaceLost             -= OnPreviewSurfaceLost;
        PrompterWindow.ContentSizeChanged             -= OnContentSizeChanged;
        PrompterWindow.CloseWindow();
        // Cleared so later calls become no-ops and a second Dispose does nothing.
        PrompterWindow = null;
    }

    public void Dispose()
    {
        ClosePrompterWindow();
    }
}
