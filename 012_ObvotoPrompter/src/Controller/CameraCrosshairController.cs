/*
 * Keeps a draggable crosshair overlay window placed over the display the prompter shows on, and
 * stores its position as fractions of that display's bounds. Setters record state on the calling
 * thread and queue overlay work on the dispatcher, where UpdateOverlay either hides the window or
 * creates, sizes, places and raises it. Display-area, settings and prompter-window events feed the
 * same queued path. Drags reported by the overlay turn pixel centers back into fractions and raise
 * move or change events. Queued callbacks check _isDisposed because they can run after Dispose.
 */
using System.ComponentModel;
using Obvoto.Prompter.Configuration;
using Obvoto.Prompter.Datatypes;
using Obvoto.Prompter.Datatypes.Devices;
using Obvoto.Prompter.Datatypes.Records;
using Obvoto.Prompter.Models.Prompter.Display;
using Obvoto.Prompter.Services;
using Obvoto.Prompter.ViewModels.Content.Display;
using Obvoto.Prompter.Views.Content.Camera;
using Windows.Foundation;
using Windows.Graphics;
using Windows.UI;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Microsoft.UI.Dispatching;
using Microsoft.Extensions.Logging;
using WinRT.Interop;

namespace Obvoto.Prompter.Controller;

internal sealed class CameraCrosshairController : IDisposable
{
    private readonly IPrompterDisplay _prompterDisplay;
    private readonly PrompterWindowController _prompterWindowController;
    private readonly DisplaySettingsViewModel _displaySettings;
    private readonly IDisplayAreaService _displayAreaService;
    private readonly ICrosshairOverlayWindowFactory _windowFactory;
    private readonly IDispatcherQueueWrapper _dispatcher;
    private readonly ILogger _logger;
    private ICrosshairOverlayWindow? _window;
    private bool _isDisposed;

    public bool IsEnabled { get; private set; }
    public bool IsLocked { get; private set; } = true;
    /// <summary>
    /// For a virtual prompter the crosshair is offered unless the selected window mode is Notch;
    /// any other prompter type is always offered.
    /// </summary>
    public bool IsOffered => _prompterDisplay.Type != PrompterType.VirtualPrompter || _displaySettings.SelectedWindowMode.Value != PrompterWindowMode.Notch;

    /// <summary>
    /// This differs from IsOffered: it checks the presentation mode currently in effect, and for a
    /// virtual prompter only Fullscreen counts.
    /// </summary>
    public bool IsAvailable => _prompterDisplay.Type != PrompterType.VirtualPrompter || _displaySettings.PresentationMode == PrompterWindowMode.Fullscreen;

    /// <summary>
    /// 0.5 centers the crosshair on the target display until Initialize, a setter or a drag changes
    /// it.
    /// </summary>
    public double NormalizedX { get; private set; } = 0.5;
    public double NormalizedY { get; private set; } = 0.5;
    public double Scale { get; private set; } = 1d;
    public Color Color { get; private set; } = GlobalDefinitions.CameraCrosshairDefinitions.DefaultColor;
    public event EventHandler<(double X, double Y)>? NormalizedPositionChanged;
    public event EventHandler<(double X, double Y)>? NormalizedPositionMoved;
    public event EventHandler? TargetDisplayChanged;
    public event EventHandler? AvailabilityChanged;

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

        // All three display-area events share one handler because any of them can move the target
        // bounds; Dispose removes every subscription made here.
        _displayAreaService.DisplayAreaAdded += OnDisplayAreaChanged;
        _displayAreaService.DisplayAreaRemoved += OnDisplayAreaChanged;
        _displayAreaService.DisplayAreaUpdated += OnDisplayAreaChanged;
        _displaySettings.DisplayChangeRequested += OnDisplayChangeRequested;
        _displaySettings.PropertyChanged += OnDisplaySettingsPropertyChanged;
        _prompterWindowController.WindowChanged += OnPrompterWindowChanged;
    }

    public void Initialize(CameraCrosshairSettings settings)
    {
        // Stored values are clamped to 0..1, so an out-of-range saved position still lands on the
        // display.
        NormalizedX = Math.Clamp(settings.X, 0d, 1d);
        NormalizedY = Math.Clamp(settings.Y, 0d, 1d);
        Scale = GlobalDefinitions.CameraCrosshairDefinitions.ClampScale(settings.Scale);
        Color = GlobalDefinitions.CameraCrosshairDefinitions.ClampColor(settings.Color);
        IsEnabled = settings.IsEnabled;

        // State changes on the caller's thread, but the window is only touched from the dispatcher
        // queue.
        _dispatcher.TryEnqueue(UpdateOverlay);
    }

    public void SetEnabled(bool isEnabled)
    {
        IsEnabled = isEnabled;
        _dispatcher.TryEnqueue(UpdateOverlay);
    }

    public void SetLocked(bool isLocked)
    {
        IsLocked = isLocked;
        // Only the lock flag changes, so a full UpdateOverlay is skipped; a window created later
        // gets IsLocked in GetOrCreateWindow.
        _dispatcher.TryEnqueue(() =>
        {
            if (!_isDisposed)
            {
                _window?.SetLocked(isLocked);
            }
        });
    }

    public void SetScale(double scale)
    {
        Scale = GlobalDefinitions.CameraCrosshairDefinitions.ClampScale(scale);
        _dispatcher.TryEnqueue(UpdateOverlay);
    }

    public void SetColor(Color color)
    {
        Color = color;
        // Only an existing window is recolored; a window created later receives Color in
        // GetOrCreateWindow.
        _dispatcher.TryEnqueue(() =>
        {
            if (!_isDisposed)
            {
                _window?.SetColor(color);
            }
        });
    }

    public void SetNormalizedPosition(double x, double y)
    {
        NormalizedX = Math.Clamp(x, 0d, 1d);
        NormalizedY = Math.Clamp(y, 0d, 1d);
        _dispatcher.TryEnqueue(UpdateOverlay);
    }

    public void NotifyDisplayChanged() => EnqueueTargetUpdate();

    public bool TryGetTargetBounds(out Rect boundsPx) => TryResolveTargetBounds(out boundsPx);

    /// <summary>
    /// Example: bounds (0,0,1920,1080), fractions (0.5,0.5), size 64 gives center (960,540) and
    /// origin (928,508). At X=1.0 the origin 1888 is clamped to 1856 so the window stays inside the
    /// display. If sizePx is larger than the width, max equals min and the window is pinned to the
    /// left edge.
    /// </summary>
    internal static RectInt32 ComputeWindowRect(Rect monitorBounds, double normalizedX, double normalizedY, int sizePx)
    {
        double centerX = monitorBounds.X + (Math.Clamp(normalizedX, 0d, 1d) * monitorBounds.Width);
        double centerY = monitorBounds.Y + (Math.Clamp(normalizedY, 0d, 1d) * monitorBounds.Height);
        int x = (int)Math.Round(centerX - (sizePx / 2d));
        int y = (int)Math.Round(centerY - (sizePx / 2d));
        int minX = (int)Math.Round(monitorBounds.X);
        int minY = (int)Math.Round(monitorBounds.Y);
        int maxX = Math.Max(minX, (int)Math.Round(monitorBounds.X + monitorBounds.Width) - sizePx);
        int maxY = Math.Max(minY, (int)Math.Round(monitorBounds.Y + monitorBounds.Height) - sizePx);

        return new RectInt32(Math.Clamp(x, minX, maxX), Math.Clamp(y, minY, maxY), sizePx, sizePx);
    }

    /// <summary>
    /// This reverses the centering in ComputeWindowRect: center (960,540) on bounds (0,0,1920,1080)
    /// gives (0.5,0.5). Zero or negative bounds return the center to avoid dividing by zero.
    /// </summary>
    internal static (double X, double Y) Normalize(Rect monitorBounds, PointInt32 centerPx)
    {
        if (monitorBounds.Width <= 0 || monitorBounds.Height <= 0)
        {
            return (0.5, 0.5);
        }

        double x = (centerPx.X - monitorBounds.X) / monitorBounds.Width;
        double y = (centerPx.Y - monitorBounds.Y) / monitorBounds.Height;
        return (Math.Clamp(x, 0d, 1d), Math.Clamp(y, 0d, 1d));
    }

    private void OnDisplayAreaChanged(object? sender, DisplayAreaInfo e) => EnqueueTargetUpdate();

    private void OnDisplayChangeRequested(object? sender, ValueChangedEventArgs<DisplayAreaInfo> e) => EnqueueTargetUpdate();

    private void OnDisplaySettingsPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Only a virtual prompter's availability depends on PresentationMode, so every other case
        // and property is ignored.
        if (_prompterDisplay.Type != PrompterType.VirtualPrompter || e.PropertyName != nameof(DisplaySettingsViewModel.PresentationMode))
        {
            return;
        }

        // AvailabilityChanged is raised right away on the settings' thread, before the queued
        // overlay update runs.
        AvailabilityChanged?.Invoke(this, EventArgs.Empty);
        _dispatcher.TryEnqueue(UpdateOverlay);
    }

    private void EnqueueTargetUpdate()
    {
        // TargetDisplayChanged fires after UpdateOverlay, so listeners see the window already
        // placed on the new display.
        _dispatcher.TryEnqueue(() =>
        {
            UpdateOverlay();
            if (!_isDisposed)
            {
                TargetDisplayChanged?.Invoke(this, EventArgs.Empty);
            }
        });
    }

    private void OnPrompterWindowChanged(object? sender, EventArgs e)
    {
        _dispatcher.TryEnqueue(() =>
        {
            // Only a visible overlay is re-owned here; a hidden one gets its owner on the next
            // UpdateOverlay.
            if (_isDisposed || _window is not { IsVisible: true } window)
            {
                return;
            }

            ApplyOwner(window);
            window.BringToTopmost();
        });
    }

    private void ApplyOwner(ICrosshairOverlayWindow window)
    {
        var prompterWindow = _prompterWindowController.PrompterWindow;
        if (prompterWindow is not null)
        {
            // The owner is the native handle of the prompter window; when no prompter window
            // exists, the current owner is left as is.
            window.SetOwner(WindowNative.GetWindowHandle(prompterWindow));
        }
    }

    private void OnDragMoved(object? sender, PointInt32 centerPx)
    {
        // While dragging, only state is updated and NormalizedPositionMoved is raised; no
        // UpdateOverlay is queued.
        if (_isDisposed || !TryResolveTargetBounds(out Rect monitorBounds))
        {
            return;
        }

        (double x, double y) = Normalize(monitorBounds, centerPx);
        NormalizedX = x;
        NormalizedY = y;
        NormalizedPositionMoved?.Invoke(this, (NormalizedX, NormalizedY));
    }

    private void OnDragCompleted(object? sender, PointInt32 centerPx)
    {
        // Same conversion as OnDragMoved, but raises NormalizedPositionChanged, which is the event
        // for the end of a drag.
        if (_isDisposed || !TryResolveTargetBounds(out Rect monitorBounds))
        {
            return;
        }

        (double x, double y) = Normalize(monitorBounds, centerPx);
        NormalizedX = x;
        NormalizedY = y;
        NormalizedPositionChanged?.Invoke(this, (NormalizedX, NormalizedY));
    }

    private void UpdateOverlay()
    {
        if (_isDisposed)
        {
            return;
        }

        if (!IsAvailable || !IsEnabled)
        {
            // Hiding keeps the window instance for reuse; it is released only in Dispose.
            _window?.Hide();
            return;
        }

        if (!TryResolveTargetBounds(out Rect monitorBounds))
        {
            _logger.LogDebug("Crosshair target display unavailable; hiding the marker for {DeviceName}", _prompterDisplay.Name);
            _window?.Hide();
            return;
        }

        ICrosshairOverlayWindow window = GetOrCreateWindow();
        ApplyOwner(window);

        // The display bounds are passed in whole pixels together with the crosshair rectangle.
        RectInt32 presenterPx = ToRectInt32(monitorBounds);
        double sizeDip = GlobalDefinitions.CameraCrosshairDefinitions.SizeDipForScale(Scale);
        // The DIP size is rounded and used directly as the pixel size for placement, with a
        // minimum of 1; the window receives the DIP value separately.
        int sizePx = Math.Max(1, (int)Math.Round(sizeDip));
        window.SetSizeDip(sizeDip);
        window.Show(ComputeWindowRect(monitorBounds, NormalizedX, NormalizedY, sizePx), presenterPx);
        window.BringToTopmost();
    }

    /// <summary>
    /// Lookup order: a physical prompter uses only its own display area and fails if it is gone.
    /// Otherwise the selected display is used if it is still connected, then the primary display.
    /// This path fails only when no display areas are known.
    /// </summary>
    private bool TryResolveTargetBounds(out Rect boundsPx)
    {
        if (_prompterDisplay.Type == PrompterType.PhysicalPrompter)
        {
            DisplayAreaInfo? physicalDisplay = _displayAreaService.DisplayAreas.Values.FirstOrDefault(info => info.IsSameDisplay(_prompterDisplay.DisplayArea));
            if (physicalDisplay is not null)
            {
                boundsPx = physicalDisplay.MonitorBounds;
                return true;
            }

            boundsPx = default;
            return false;
        }

        DisplayAreaInfo? selected = _displaySettings.SelectedDisplay;
        if (selected is not null)
        {
            DisplayAreaInfo? virtualDisplay = _displayAreaService.DisplayAreas.Values.FirstOrDefault(info => info.IsSameDisplay(selected));
            if (virtualDisplay is not null)
            {
                boundsPx = virtualDisplay.MonitorBounds;
                return true;
            }
        }

        if (_displayAreaService.DisplayAreas.Count == 0)
        {
            boundsPx = default;
            return false;
        }

        boundsPx = _displayAreaService.PrimaryDisplay.MonitorBounds;
        return true;
    }

    /// <summary>
    /// The window is created lazily on the first visible update. It subscribes the drag handlers
    /// and receives the current lock state and color, because SetLocked and SetColor only reach a
    /// window that already exists.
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

    private static RectInt32 ToRectInt32(Rect rect)
        => new((int)Math.Round(rect.X), (int)Math.Round(rect.Y), Math.Max(1, (int)Math.Round(rect.Width)), Math.Max(1, (int)Math.Round(rect.Height)));

    public void Dispose()
    {
        // Dispose can be called more than once. Setting _isDisposed first makes callbacks that are
        // still queued exit when they run later.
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
