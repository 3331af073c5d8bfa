using Obvoto.Prompter.Configuration;
using Obvoto.Prompter.Datatypes;
using Obvoto.Prompter.Datatypes.Devices;
using Obvoto.Prompter.Datatypes.Records;
using Obvoto.Prompter.Models.Prompter.Display;
using Obvoto.Prompter.Services;
using Obvoto.Prompter.ViewModels.Content.Display;
using Obvoto.Prompter.Views.Content.Camera;
using Obvoto.Prompter.Views.Content.Prompter;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.Extensions.Logging;
using System.ComponentModel;
using Windows.Foundation;
using Windows.Graphics;
using Windows.UI;
using WinRT.Interop;

namespace Obvoto.Prompter.Controller;
/// <summary>
/// Keeps a crosshair overlay window on the prompter's target monitor. All window work goes through
/// the dispatcher, and each queued action checks _isDisposed because it may run after Dispose.
/// </summary>
internal sealed class CameraCrosshairController : IDisposable
{
    private readonly IPrompterDisplay _prompterDisplay;
    private readonly PrompterWindowController _prompterWindowController;
    private readonly DisplaySettingsViewModel _displaySettings;
    private readonly IDisplayAreaService _displayAreaService;
    private readonly ICrosshairOverlayWindowFactory _windowFactory;
    private readonly IDispatcherQueueWrapper _dispatcher;
    private readonly ILogger _logger;

    /// <summary>
    /// Created lazily on first show and reused; released only in Dispose.
    /// </summary>
    private ICrosshairOverlayWindow? _window;
    private bool _isDisposed;

    /// <summary>
    /// Normalized crosshair X in [0,1] across the target monitor.
    /// </summary>
    public double NormalizedX { get; private set; } = 0.5;

    /// <summary>
    /// Normalized crosshair Y in [0,1] across the target monitor.
    /// </summary>
    public double NormalizedY { get; private set; } = 0.5;

    /// <summary>
    /// Multiplicative crosshair scale (1.0 default).
    /// </summary>
    public double Scale { get; private set; } = 1.0;

    /// <summary>
    /// Whether the crosshair should be visible.
    /// </summary>
    public bool IsEnabled { get; private set; }

    /// <summary>
    /// Whether the crosshair should snap back to screen center when dragged off. Defaults to locked.
    /// </summary>
    public bool IsLocked { get; private set; } = true;

    /// <summary>
    /// Current marker color.
    /// </summary>
    public Color Color { get; private set; } = GlobalDefinitions.CameraCrosshairDefinitions.DefaultColor;

    /// <summary>
    /// Raised when the crosshair lands in a new normalized position (after drag release, or a lock-triggered reset).
    /// </summary>
    public event EventHandler<(double X, double Y)>? NormalizedPositionChanged;

    /// <summary>
    /// Raised continuously while the crosshair is dragged, so listeners can preview movement without persisting the final position.
    /// </summary>
    public event EventHandler<(double X, double Y)>? NormalizedPositionMoved;

    /// <summary>
    /// Raised when the target monitor changes so listeners can re-query bounds without polling.
    /// </summary>
    public event EventHandler? TargetDisplayChanged;

    /// <summary>
    /// Raised when <see cref="IsOffered"/> changes, e.g. when the prompter is switched to or away from XSplit window mode,
    /// so listeners can refresh offering/availability hints without polling.
    /// </summary>
    public event EventHandler? AvailabilityChanged;

    /// <summary>
    /// Whether the crosshair can be shown right now. A virtual prompter only has a host monitor to place
    /// the marker onto while it is presented fullscreen. Other prompter types are always available.
    /// </summary>
    public bool IsAvailable => _prompterDisplay.Type != PrompterType.VirtualPrompter ||
                               _displaySettings.PresentationMode == PrompterWindowMode.Fullscreen;

    /// <summary>
    /// Whether the crosshair can currently be offered to the user at all: virtual prompters (AR glasses, XSplit)
    /// can't pin it to a host monitor while the window is in a notch-overlay presentation mode, so the Camera
    /// category is dropped for the whole session in that case.
    /// </summary>
    public bool IsOffered => _prompterDisplay.Type != PrompterType.VirtualPrompter ||
                             _displaySettings.SelectedWindowMode.Value != PrompterWindowMode.Notch;

    /// <summary>
    /// Subscribes to display, settings and window events here; Dispose must remove each one again,
    /// or the controller stays alive through those sources.
    /// </summary>
    public CameraCrosshairController(
        IPrompterDisplay prompterDisplay,
        PrompterWindowController prompterWindowController,
        DisplaySettingsViewModel displaySettings,
        IDisplayAreaService displayAreaService,
        ICrosshairOverlayWindowFactory windowFactory,
        IDispatcherQueueWrapper dispatcher,
        ILogger<CameraCrosshairController> logger)
    {
        _prompterDisplay = prompterDisplay;
        _prompterWindowController = prompterWindowController;
        _displaySettings = displaySettings;
        _displayAreaService = displayAreaService;
        _windowFactory = windowFactory;
        _dispatcher = dispatcher;
        _logger = logger;

        _displayAreaService.DisplayAreaAdded += OnDisplayAreaChanged;
        _displayAreaService.DisplayAreaRemoved += OnDisplayAreaChanged;
        _displayAreaService.DisplayAreaUpdated += OnDisplayAreaChanged;
        _displaySettings.DisplayChangeRequested += OnDisplayChangeRequested;
        _displaySettings.PropertyChanged += OnDisplaySettingsPropertyChanged;

        _prompterWindowController.WindowChanged += OnPrompterWindowChanged;
    }
    
    /// <summary>
    /// Applies the persisted crosshair settings without raising a position-changed event (loaded values shouldn't be written back).
    /// </summary>
    public void Initialize(CameraCrosshairSettings settings)
    {
        // Persisted values are clamped, so a stored 1.3 is used as 1.0.
        NormalizedX = Math.Clamp(settings.X, 0.0, 1.0);
        NormalizedY = Math.Clamp(settings.Y, 0.0, 1.0);
        Scale = GlobalDefinitions.CameraCrosshairDefinitions.ClampScale(settings.Scale);
        Color = GlobalDefinitions.CameraCrosshairDefinitions.ClampColor(settings.Color);
        IsEnabled = settings.IsEnabled;
        // IsLocked is deliberately not restored from settings.

        _dispatcher.TryEnqueue(UpdateOverlay);
    }

    /// <summary>
    /// The overlay update runs later on the dispatcher; a failed enqueue is silently dropped.
    /// </summary>
    public void SetEnabled(bool isEnabled)
    {
        IsEnabled = isEnabled;
        _dispatcher.TryEnqueue(UpdateOverlay);
    }

    /// <summary>
    /// Only pushes the lock state to an existing window; a window created later picks up IsLocked
    /// in GetOrCreateWindow.
    /// </summary>
    public void SetLocked(bool isLocked)
    {
        IsLocked = isLocked;
        _dispatcher.TryEnqueue(() =>
        {
            if (_isDisposed) return;
            _window?.SetLocked(isLocked);
        });
    }

    public void SetScale(double scale)
    {
        Scale = GlobalDefinitions.CameraCrosshairDefinitions.ClampScale(scale);
        _dispatcher.TryEnqueue(UpdateOverlay);
    }

    /// <summary>
    /// Programmatically moves the crosshair to a normalized position.
    /// No position-changed event is raised.
    /// </summary>
    public void SetNormalizedPosition(double x, double y)
    {
        NormalizedX = Math.Clamp(x, 0.0, 1.0);
        NormalizedY = Math.Clamp(y, 0.0, 1.0);
        _dispatcher.TryEnqueue(UpdateOverlay);
    }

    /// <summary>
    /// Unlike Initialize, this color is not clamped.
    /// </summary>
    public void SetColor(Color color)
    {
        Color = color;
        _dispatcher.TryEnqueue(() =>
        {
            if (_isDisposed) return;
            _window?.SetColor(color);
        });
    }

    /// <summary>
    /// Signals that the target monitor has changed (or may have) so the crosshair can rebind to it.
    /// Also wired to all _displayAreaService events internally.
    /// </summary>
    public void NotifyDisplayChanged()
    {
        EnqueueTargetUpdate();
    }

    /// <summary>
    /// Resolves the current target monitor bounds, if available.
    /// </summary>
    public bool TryGetTargetBounds(out Rect boundsPx) => TryResolveTargetBounds(out boundsPx);

    /// <summary>
    /// Centers a square of sizePx on the normalized point and clamps it inside the monitor. With
    /// bounds (0,0,1920,1080), x=0.5, y=0.5, size 40, the result is (940,520,40,40). If the square
    /// is bigger than the monitor, Math.Max pins it to the top-left edge.
    /// </summary>
    internal static RectInt32 ComputeWindowRect(Rect monitorBounds, double normalizedX, double normalizedY, int sizePx)
    {
        var centerX = monitorBounds.X + Math.Clamp(normalizedX, 0.0, 1.0) * monitorBounds.Width;
        var centerY = monitorBounds.Y + Math.Clamp(normalizedY, 0.0, 1.0) * monitorBounds.Height;

        var x = (int)Math.Round(centerX - sizePx / 2.0);
        var y = (int)Math.Round(centerY - sizePx / 2.0);

        var minX = (int)Math.Round(monitorBounds.X);
        var minY = (int)Math.Round(monitorBounds.Y);
        var maxX = Math.Max(minX, (int)Math.Round(monitorBounds.X + monitorBounds.Width) - sizePx);
        var maxY = Math.Max(minY, (int)Math.Round(monitorBounds.Y + monitorBounds.Height) - sizePx);

        return new RectInt32(
            Math.Clamp(x, minX, maxX),
            Math.Clamp(y, minY, maxY),
            sizePx,
            sizePx);
    }

    /// <summary>
    /// Inverse of ComputeWindowRect for a center point. Zero or negative bounds give the center
    /// (0.5,0.5), which avoids dividing by zero.
    /// </summary>
    internal static (double X, double Y) Normalize(Rect monitorBounds, PointInt32 centerPx)
    {
        if (monitorBounds.Width <= 0 || monitorBounds.Height <= 0)
        {
            return (0.5, 0.5);
        }

        // With bounds (1920,0,1920,1080) and center (2880,540), this gives (0.5,0.5).
        var x = (centerPx.X - monitorBounds.X) / monitorBounds.Width;
        var y = (centerPx.Y - monitorBounds.Y) / monitorBounds.Height;

        return (Math.Clamp(x, 0.0, 1.0), Math.Clamp(y, 0.0, 1.0));
    }
    
    private void OnDisplayAreaChanged(object? sender, DisplayAreaInfo e) => EnqueueTargetUpdate();

    private void OnDisplayChangeRequested(object? sender, Datatypes.ValueChangedEventArgs<DisplayAreaInfo> e) => EnqueueTargetUpdate();

    private void OnDisplaySettingsPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Availability only depends on PresentationMode for virtual prompters, so other types
        // ignore the change.
        if (_prompterDisplay.Type != PrompterType.VirtualPrompter) return;
        if (e.PropertyName != nameof(DisplaySettingsViewModel.PresentationMode)) return;

        AvailabilityChanged?.Invoke(this, EventArgs.Empty);
        _dispatcher.TryEnqueue(UpdateOverlay);
    }

    /// <summary>
    /// The overlay is updated before TargetDisplayChanged fires, so listeners see the new
    /// placement. The second disposal check covers a Dispose that happens during UpdateOverlay.
    /// </summary>
    private void EnqueueTargetUpdate()
    {
        _dispatcher.TryEnqueue(() =>
        {
            UpdateOverlay();
            if (_isDisposed) return;
            TargetDisplayChanged?.Invoke(this, EventArgs.Empty);
        });
    }

    /// <summary>
    /// Re-owns a visible crosshair window with the currently loaded <see cref="PrompterWindow"/> whenever a new
    /// prompter window is created, and brings the crosshair back to the top.
    /// </summary>
    private void OnPrompterWindowChanged(object? sender, EventArgs e)
    {
        _dispatcher.TryEnqueue(() =>
        {
            if (_isDisposed) return;
            // A hidden or never-created window is re-owned the next time UpdateOverlay shows it.
            if (_window is not { IsVisible: true } window) return;

            ApplyOwner(window);
            window.BringToTopmost();
        });
    }

    /// <summary>
    /// Matches the crosshair to the prompter window's owner so owned/owner z-order keeps it above that window (and only that window).
    /// </summary>
    private void ApplyOwner(ICrosshairOverlayWindow window)
    {
        // With no prompter window, the previous owner is kept.
        var prompterWindow = _prompterWindowController.PrompterWindow;
        if (prompterWindow is not null)
        {
            window.SetOwner(WindowNative.GetWindowHandle(prompterWindow));
        }
    }

    /// <summary>
    /// Updates the position during a drag but only raises the preview event; persisting waits for
    /// OnDragCompleted.
    /// </summary>
    private void OnDragMoved(object? sender, PointInt32 centerPx)
    {
        if (_isDisposed || !TryResolveTargetBounds(out var bounds))
        {
            return;
        }

        var (x, y) = Normalize(bounds, centerPx);
        NormalizedX = x;
        NormalizedY = y;
        NormalizedPositionMoved?.Invoke(this, (NormalizedX, NormalizedY));
    }

    private void OnDragCompleted(object? sender, PointInt32 centerPx)
    {
        if (_isDisposed || !TryResolveTargetBounds(out var bounds))
        {
            return;
        }

        var (x, y) = Normalize(bounds, centerPx);
        NormalizedX = x;
        NormalizedY = y;
        NormalizedPositionChanged?.Invoke(this, (NormalizedX, NormalizedY));
    }

    /// <summary>
    /// Hides the window, without destroying it, when the marker is unavailable, disabled or has no
    /// target monitor.
    /// </summary>
    private void UpdateOverlay()
    {
        if (_isDisposed)
        {
            return;
        }

        if (!IsAvailable || !IsEnabled)
        {
            _window?.Hide();
            return;
        }

        if (!TryResolveTargetBounds(out var bounds))
        {
            _logger.LogDebug("Crosshair target display unavailable; hiding the marker for {DeviceName}", _prompterDisplay.Name);
            _window?.Hide();
            return;
        }

        var window = GetOrCreateWindow();
        // The owner is set before Show so the marker stacks above the current prompter window.
        ApplyOwner(window);
        var monitorRect = ToRectInt32(bounds);

        var sizeDip = GlobalDefinitions.CameraCrosshairDefinitions.SizeDipForScale(Scale);
        // Never less than 1, so a tiny scale still yields a valid window.
        var sizePx = Math.Max(1, (int)Math.Round(sizeDip));
        window.SetSizeDip(sizeDip);
        window.Show(ComputeWindowRect(bounds, NormalizedX, NormalizedY, sizePx), monitorRect);
        window.BringToTopmost();
    }

    /// <summary>
    /// Picks the crosshair's target monitor bounds. A physical prompter window plates the marker onto whatever
    /// monitor it's running on, matching the viewport-mirror model. A virtual prompter hosts its window off
    /// screen, so it uses the display the prompter/chat-overlay window is pinned over (the user's chosen
    /// display setting), falling back to the primary monitor when that display is unavailable.
    /// </summary>
    private bool TryResolveTargetBounds(out Rect boundsPx)
    {
        // A physical prompter has no fallback: if its own display is gone, the marker hides.
        if (_prompterDisplay.Type == PrompterType.Prompter)
        {
            var current = _displayAreaService.DisplayAreas.Values
                .FirstOrDefault(info => info.IsSameDisplay(_prompterDisplay.DisplayArea));

            if (current is not null)
            {
                boundsPx = current.MonitorBounds;
                return true;
            }

            boundsPx = default;
            return false;
        }

        if (_displaySettings.SelectedDisplay is { } selected)
        {
            var match = _displayAreaService.DisplayAreas.Values
                .FirstOrDefault(info => info.IsSameDisplay(selected));

            if (match is not null)
            {
                boundsPx = match.MonitorBounds;
                return true;
            }
        }

        // The primary monitor is used only when at least one display area exists.
        if (_displayAreaService.DisplayAreas.Count == 0)
        {
            boundsPx = default;
            return false;
        }

        boundsPx = _displayAreaService.PrimaryDisplay.MonitorBounds;
        return true;
    }

    /// <summary>
    /// Drag handlers, lock state and color are wired only once, at creation.
    /// </summary>
    private ICrosshairOverlayWindow GetOrCreateWindow()
    {
        if (_window is null)
        {
            _window = _windowFactory.Create();
            _window.DragMoved += OnDragMoved;
            _window.DragCompleted += OnDragCompleted;
            _window.SetLocked(IsLocked);
            _window.SetColor(Color);
        }

        return _window;
    }

    /// <summary>
    /// Width and height are at least 1, so a degenerate monitor rect stays valid.
    /// </summary>
    private static RectInt32 ToRectInt32(Rect rect) =>
        new(
            (int)Math.Round(rect.X),
            (int)Math.Round(rect.Y),
            Math.Max(1, (int)Math.Round(rect.Width)),
            Math.Max(1, (int)Math.Round(rect.Height)));

    /// <summary>
    /// Safe to call more than once. Handlers are removed before the window is disposed, so late
    /// events don't reach this controller.
    /// </summary>
    public void Dispose()
    {
        if (_isDisposed)
        {
            return;
        }

        _isDisposed = true;
        _displayAreaService.DisplayAreaAdded -= OnDisplayAreaChanged;
        _displayAreaService.DisplayAreaRemoved -= OnDisplayAreaChanged;
        _displayAreaService.DisplayAreaUpdated -= OnDisplayAreaChanged;
        _displaySettings.DisplayChangeRequested -= OnDisplayChangeRequested;
        _displaySettings.PropertyChanged -= OnDisplaySettingsPropertyChanged;
        _prompterWindowController.WindowChanged -= OnPrompterWindowChanged;

        if (_window is not null)
        {
            _window.DragMoved -= OnDragMoved;
            _window.DragCompleted -= OnDragCompleted;
            _window.Dispose();
            _window = null;
        }
    }
}
