using System.Runtime.InteropServices;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.Prompter.Configuration;
using static Obvoto.Prompter.Configuration.GlobalDefinitions;
using Obvoto.Prompter.Datatypes.Devices;
using Microsoft.Extensions.Logging;
using Microsoft.UI;
using Windows.Foundation;
using Windows.Win32;
using Windows.Win32.Graphics.Gdi;
using Windows.Win32.UI.HiDpi;

namespace Obvoto.Prompter.Services;

/// <summary>
/// Provides services for managing and calculate the placement of prompter windows based on various modes and settings.
/// </summary>
/// <remarks>
/// It handles different modes such as Floating, Notch, Fixed Window, and Fullscreen, ensuring that the prompter windows
/// are positioned correctly according to the user's preferences and the available display areas.
/// It also manages saving and loading window states to maintain user settings across application sessions.
/// </remarks>
/// <param name="serialNumber">The serial number associated with the current settings scope.</param>
/// <param name="displayAreaService">Provides access to available display areas and their properties.</param>
/// <param name="dispatcher">The dispatcher queue used for UI thread operations and timers.</param>
/// <param name="settingsService">Handles persistence and retrieval of window position settings.</param>
internal sealed class PrompterWindowPlacementService(
    string serialNumber,
    IDisplayAreaService displayAreaService,
    IDispatcherQueueWrapper dispatcher,
    ISettingsService settingsService,
    ILogger<PrompterWindowPlacementService> logger,
    Func<DisplayAreaInfo, double>? displayScaleProvider = null
) : IPrompterWindowPlacementService, IDisposable
{
    /// <summary>
    /// Default delay before saving window state after changes.
    /// </summary>
    private static readonly TimeSpan _saveDelay = TimeSpan.FromMilliseconds(500);

    /// <summary>
    /// The height of the title bar in pixels, used for checking whether the title bar is reachable on screen.
    /// </summary>
    private const double TitleBarHeight = 32;

    /// <summary>
    /// The minimum width of the title bar relative to the floating window width, used for calculating reachability.
    /// </summary>
    private const double MinReachableTitleBarWidth = 48;
    private readonly string _serialNumber = serialNumber;
    private readonly IDisplayAreaService _displayAreaService = displayAreaService;
    private readonly ISettingsService _settingsService = settingsService;
    private readonly ILogger<PrompterWindowPlacementService> _logger = logger;
    private readonly IDispatcherQueueTimerWrapper _saveTimer = dispatcher.CreateTimer();
    /// <summary>
    /// Tests can inject a scale; the factory passes none, so it always uses the monitor's effective
    /// DPI.
    /// </summary>
    private readonly Func<DisplayAreaInfo, double> _displayScaleProvider = displayScaleProvider ?? GetDisplayScale;
    private bool _isDisposed;

    // Persisted window state (saved to settings with debouncing)
    private string _floatingDisplayId = settingsService.Get<string>(Settings.FloatingDisplayId.WithScope(serialNumber));
    private Size _floatingSize = settingsService.Get<Size>(Settings.FloatingWindowSize.WithScope(serialNumber));
    /// <summary>
    /// The offset is measured from the origin of the display's MonitorBounds, not from the working
    /// area.
    /// </summary>
    private Point _floatingPosition = settingsService.Get<Point>(Settings.FloatingWindowPosition.WithScope(serialNumber)); // Relative position to display

    // Notch percentages (% of screen)
    private double _notchHorizontalPositionPercent =
        settingsService.Get<double>(Settings.NotchHorizontalPositionPercent.WithScope(serialNumber));
    private double _notchTopOffsetPercent = settingsService.Get<double>(Settings.NotchTopOffsetPercent.WithScope(serialNumber));
    /// <summary>
    /// Stored sizes are clamped on load with the same rules the update methods use.
    /// </summary>
    private double _notchWidthPercent = WindowStateDefinitions.ClampNotchWidthPercent(
        settingsService.Get<double>(Settings.NotchWidthPercent.WithScope(serialNumber))
    );
    private double _notchHeightPercent = WindowStateDefinitions.ClampNotchHeightPercent(
        settingsService.Get<double>(Settings.NotchHeightPercent.WithScope(serialNumber))
    );

    public Size FloatingSize => _floatingSize;
    public double NotchHorizontalPositionPercent => _notchHorizontalPositionPercent;
    public double NotchTopOffsetPercent => _notchTopOffsetPercent;
    public double NotchWidthPercent => _notchWidthPercent;
    public double NotchHeightPercent => _notchHeightPercent;

    /// <summary>
    /// Get the absolute position of a floating window on the screen, calculated from persisted state.
    /// </summary>
    /// <returns>The absolute position of the floating window on the screen.</returns>
    public Point GetFloatingAbsolutePosition()
    {
        // Try to find display, fall back to primary
        var displayAreaInfo = !string.IsNullOrWhiteSpace(_floatingDisplayId) ?
            _displayAreaService.DisplayAreas.FirstOrDefault(kvp => kvp.Key == _floatingDisplayId).Value :
            null;
        if (displayAreaInfo is null)
        {
            displayAreaInfo = _displayAreaService.PrimaryDisplay;
            _logger.LogWarning(
                "Failed to find display area for floating window. Falling back to primary display. DisplayDeviceId: {DisplayDeviceId}",
                _floatingDisplayId
            );
            // This reset writes straight to settings, bypassing the save timer, so the fallback
            // survives even if no later save happens.
            ResetFloatingPosition(displayAreaInfo);
        }

        var absolutePosition = ToAbsolutePosition(displayAreaInfo);
        // With no known displays the reachability loop would always fail, so the stored position
        // is returned unchecked. Checking the count first skips resetting a position that cannot
        // be validated.
        if (_displayAreaService.DisplayAreas.Count == 0 || IsTitleBarReachable(absolutePosition))
        {
            return absolutePosition;
        }

        // If the touch area is mostly or fully offscreen, fall back to the primary display.
        displayAreaInfo = _displayAreaService.PrimaryDisplay;
        _logger.LogWarning(
            "Floating window at ({X},{Y}) is off-screen. Moving it to the primary display.",
            absolutePosition.X,
            absolutePosition.Y
        );
        ResetFloatingPosition(displayAreaInfo);

        return ToAbsolutePosition(displayAreaInfo);
    }

    private Point ToAbsolutePosition(DisplayAreaInfo displayAreaInfo)
        => new(displayAreaInfo.MonitorBounds.X + _floatingPosition.X, displayAreaInfo.MonitorBounds.Y + _floatingPosition.Y);
    private void ResetFloatingPosition(DisplayAreaInfo displayAreaInfo)
    {
        _floatingPosition = Settings.FloatingWindowPosition.WithScope(_serialNumber).DefaultValue;
        _floatingDisplayId = displayAreaInfo.DisplayDeviceId;
        _settingsService.Set(Settings.FloatingWindowPosition.WithScope(_serialNumber), _floatingPosition);
        _settingsService.Set(Settings.FloatingDisplayId.WithScope(_serialNumber), _floatingDisplayId);
    }

    /// <summary>
    /// Checks a title-bar-sized strip at the window's top-left corner against every working area.
    /// The window counts as reachable if any one display shows enough of that strip to grab.
    /// </summary>
    private bool IsTitleBarReachable(Point position)
    {
        foreach (var displayAreaInfo in _displayAreaService.DisplayAreas.Values)
        {
            var displayScale = _displayScaleProvider(displayAreaInfo);
            var workingArea = displayAreaInfo.WorkingArea;
            var titleBarHeight = TitleBarHeight * displayScale;
            // The strip is at least MinReachableTitleBarWidth wide, or the full floating width if
            // that is larger. It is scaled like the title bar height, so _floatingSize.Width is
            // treated as unscaled.
            var minTitleBarWidth = Math.Max(_floatingSize.Width, MinReachableTitleBarWidth) * displayScale;

            var horizontalOverlap = Math.Min(position.X + minTitleBarWidth, workingArea.Right) - Math.Max(position.X, workingArea.Left);
            var verticalOverlap = Math.Min(position.Y + titleBarHeight, workingArea.Bottom) - Math.Max(position.Y, workingArea.Top);

            // At scale 1.5 the title bar is 48 px, so a display must overlap at least 72 px
            // horizontally and 24 px vertically. Negative overlaps mean no intersection and fail
            // both tests.
            if (horizontalOverlap >= MinReachableTitleBarWidth * displayScale && verticalOverlap >= titleBarHeight / 2)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Gets the absolute position for Notch/FixedDisplay/Fullscreen modes.
    /// </summary>
    /// <param name="displayDeviceId">The target display identifier</param>
    /// <param name="mode">The prompter window mode</param>
    /// <returns>The absolute position for the window</returns>
    public Point GetFixedAbsolutePosition(string displayDeviceId, PrompterWindowMode mode)
    {
        // Try to find display, fall back to primary
        var displayAreaInfo = !string.IsNullOrWhiteSpace(displayDeviceId) ?
            _displayAreaService.DisplayAreas.FirstOrDefault(kvp => kvp.Key == displayDeviceId).Value :
            null;
        if (displayAreaInfo is null)
        {
            displayAreaInfo = _displayAreaService.PrimaryDisplay;
            _logger.LogWarning(
                "Failed to find display area for notch/display window. Falling back to primary display. DisplayDeviceId: {DisplayDeviceId}",
                displayDeviceId
            );
            // The fallback display is stored right away as the fixed display, so later lookups use
            // the primary display's identifier.
            _settingsService.Set(Settings.FixedDisplayId.WithScope(_serialNumber), displayAreaInfo.DisplayDeviceId);
        }

        var screenBounds = displayAreaInfo.MonitorBounds;
        var absolutePosition = new Point(screenBounds.Left, screenBounds.Top);

        // Only Notch mode offsets the window. FixedDisplay and Fullscreen use the monitor's
        // top-left corner, not the working area.
        if (mode == PrompterWindowMode.Notch)
        {
            // Convert percentages to pixels
            var notchWidthPx = screenBounds.Width * (_notchWidthPercent / 100.0);
            var notchHeightPx = screenBounds.Height * (_notchHeightPercent / 100.0);

            // Calculate the range of available movement in pixels
            var availableX = screenBounds.Width - notchWidthPx;
            var availableY = screenBounds.Height - notchHeightPx;

            // Apply offsets
            var x = screenBounds.Left + (availableX * (_notchHorizontalPositionPercent / 100.0));
            var y = screenBounds.Top + (availableY * (_notchTopOffsetPercent / 100.0));

            absolutePosition = new Point(x, y);
        }

        return absolutePosition;
    }

    /// <inheritdoc />
    public Size GetNotchSize(string displayDeviceId)
    {
        // Unlike the other lookups, this fallback neither logs nor writes settings.
        var displayAreaInfo = ResolveDisplayAreaOrPrimary(displayDeviceId);
        var displayScale = _displayScaleProvider(displayAreaInfo);
        // Pixels are divided by the display scale, so the size is in scale-independent units while
        // positions stay in pixels. Example: 3840 px at 20% and scale 2 gives 384.
        var width = displayAreaInfo.MonitorBounds.Width *
            (_notchWidthPercent / 100.0) / displayScale;
        var height = displayAreaInfo.MonitorBounds.Height *
            (_notchHeightPercent / 100.0) / displayScale;
        return new Size(width, height);
    }

    private DisplayAreaInfo ResolveDisplayAreaOrPrimary(string displayDeviceId) => string.IsNullOrWhiteSpace(displayDeviceId)
        ? _displayAreaService.PrimaryDisplay
        : _displayAreaService.DisplayAreas.FirstOrDefault(kvp => kvp.Key == displayDeviceId).Value ??
          _displayAreaService.PrimaryDisplay;

    private static double GetDisplayScale(DisplayAreaInfo displayAreaInfo)
    {
        const double BASE_DPI = 96.0;

        var result = Native.GetDpiForMonitor(
            (HMONITOR)Win32Interop.GetMonitorFromDisplayId(displayAreaInfo.DisplayId),
            MONITOR_DPI_TYPE.MDT_EFFECTIVE_DPI,
            out var dpiX,
            out _
        );

        // A failed query or a zero DPI yields 1.0, so callers never divide by zero. Example: 144
        // DPI gives 1.5.
        return result.Succeeded && dpiX > 0 ? dpiX / BASE_DPI : 1.0;
    }
    #region State Persistence

    /// <summary>
    /// Updates the persisted floating window state.
    /// </summary>
    /// <param name="size">The size of the floating window.</param>
    /// <param name="absolutePosition">The absolute position of the floating window.</param>
    /// <param name="displayDeviceId">The display device ID of the floating window, used to calculate the position relative to the display.</param>
    public void UpdateFloatingState(Size size, Point absolutePosition, string displayDeviceId)
    {
        _floatingSize = size;
        // The display id is assigned before the conversion, because ToRelativePosition replaces it
        // with the primary display's id when the display is unknown.
        _floatingDisplayId = displayDeviceId;
        _floatingPosition = ToRelativePosition(absolutePosition, displayDeviceId);
        // The write is scheduled through the shared timer with _saveDelay instead of going to
        // settings on every move or resize.
        _saveTimer.Throttle(SaveWindowState, _saveDelay);
    }

    /// <summary>
    /// Updates the persisted notch height percentage.
    /// </summary>
    /// <param name="heightPercent">The height percentage of the notch window.</param>
    public void UpdateNotchHeightPercent(double heightPercent)
    {
        _notchHeightPercent = WindowStateDefinitions.ClampNotchHeightPercent(heightPercent);

        _saveTimer.Throttle(SaveWindowState, _saveDelay);
    }

    /// <summary>
    /// Updates the persisted notch width percentage.
    /// </summary>
    /// <param name="widthPercent">The width percentage of the notch window.</param>
    public void UpdateNotchWidthPercent(double widthPercent)
    {
        _notchWidthPercent = WindowStateDefinitions.ClampNotchWidthPercent(widthPercent);

        _saveTimer.Throttle(SaveWindowState, _saveDelay);
    }

    /// <summary>
    /// Updates the persisted notch position percentages.
    /// </summary>
    /// <param name="horizontalPositionPercent">The horizontal position percentage of the notch window.</param>
    /// <param name="topOffsetPercent">The top offset percentage of the notch window.</param>
    public void UpdateNotchPlacement(double horizontalPositionPercent, double topOffsetPercent)
    {
        // Keeping both percentages within 0..100 keeps the notch inside the monitor bounds, given
        // how GetFixedAbsolutePosition spreads them over the free space.
        _notchHorizontalPositionPercent = Math.Clamp(horizontalPositionPercent, 0, 100);
        _notchTopOffsetPercent = Math.Clamp(topOffsetPercent, 0, 100);

        _saveTimer.Throttle(SaveWindowState, _saveDelay);
    }

    /// <summary>
    /// Saves the current window state to persistent storage immediately.
    /// Typically called on shutdown or mode change.
    /// </summary>
    public void SaveWindowState()
    {
        // Save floating position
        _settingsService.Set(Settings.FloatingDisplayId.WithScope(_serialNumber), _floatingDisplayId);
        _settingsService.Set(Settings.FloatingWindowSize.WithScope(_serialNumber), _floatingSize);
        _settingsService.Set(Settings.FloatingWindowPosition.WithScope(_serialNumber), _floatingPosition);

        // Save notch percentages
        _settingsService.Set(
            Settings.NotchHorizontalPositionPercent.WithScope(_serialNumber),
            _notchHorizontalPositionPercent
        );
        _settingsService.Set(Settings.NotchTopOffsetPercent.WithScope(_serialNumber), _notchTopOffsetPercent);
        _settingsService.Set(Settings.NotchWidthPercent.WithScope(_serialNumber), _notchWidthPercent);
        _settingsService.Set(Settings.NotchHeightPercent.WithScope(_serialNumber), _notchHeightPercent);
    }

    /// <summary>
    /// Converts the absolute screen position of a window to a position relative to its display.
    /// </summary>
    /// <param name="position">The absolute position of the window.</param>
    /// <param name="displayDeviceId">The display device identifier containing the window.</param>
    /// <returns>The position relative to the specified display.</returns>
    private Point ToRelativePosition(Point position, string displayDeviceId)
    {
        var displayAreaInfo = !string.IsNullOrWhiteSpace(displayDeviceId) ?
            _displayAreaService.DisplayAreas.FirstOrDefault(kvp => kvp.Key == displayDeviceId).Value :
            null;

        if (displayAreaInfo is null)
        {
            displayAreaInfo = _displayAreaService.PrimaryDisplay;
            _logger.LogWarning(
                "Failed to find display area for relative window position. Falling back to primary display. DisplayDeviceId: {DisplayDeviceId}",
                displayDeviceId
            );
            // On fallback the settings get the default position immediately. The returned point is
            // still the given position made relative to the primary display, and SaveWindowState
            // later overwrites the stored default with it.
            _settingsService.Set(Settings.FloatingWindowPosition.WithScope(_serialNumber), Settings.FloatingWindowPosition.WithScope(_serialNumber).DefaultValue);
            _settingsService.Set(Settings.FloatingDisplayId.WithScope(_serialNumber), displayAreaInfo.DisplayDeviceId);
            _floatingDisplayId = displayAreaInfo.DisplayDeviceId;
        }

        var screenBounds = displayAreaInfo.MonitorBounds;
        return new Point(position.X - screenBounds.X, position.Y - screenBounds.Y);
    }

    #endregion

    /// <summary>
    /// Disposes of the window placement service.
    /// </summary>
    public void Dispose()
    {
        if (_isDisposed)
        {
            return;
        }

        // A pending timed save is stopped so it cannot fire after disposal. The state is then
        // written synchronously, so the last changes are kept.
        if (_saveTimer.IsRunning)
        {
            _saveTimer.Stop();
        }

        SaveWindowState();
        // The flag is set only after saving, and any later call returns without writing again.
        _isDisposed = true;
    }
}
