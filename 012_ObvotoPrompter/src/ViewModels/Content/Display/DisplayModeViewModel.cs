using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.WinUI;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.Prompter.Controller;
using Obvoto.Prompter.Datatypes;
using Obvoto.Prompter.Datatypes.Devices;
using Obvoto.Prompter.Datatypes.Extensions;
using Obvoto.Prompter.Services;
using Obvoto.Prompter.ViewModels.Devices;
using Obvoto.Prompter.Models.Prompter.Display;
using Microsoft.Extensions.Logging;
using Windows.Foundation;

namespace Obvoto.Prompter.ViewModels.Content.Display;

/// <summary>
/// Combines display selection and area visualization into one view model.
/// The tile carousel IS the display selector — no separate combobox needed.
/// </summary>
public sealed partial class DisplayModeViewModel : ObservableObject, IDisposable
{
    /// <summary>
    /// Tiles smaller than this many pixels on either side are flagged as compact.
    /// </summary>
    private const double _compactTileThreshold = 96;

    private readonly IPrompterDisplay _prompterDisplay;
    private readonly IDisplayAreaService _displayAreaService;
    private readonly IDispatcherQueueWrapper _dispatcher;
    private readonly IPrompterWindowPlacementService _placementService;
    private readonly ILogger<DisplayModeViewModel> _logger;
    private readonly IDispatcherQueueTimerWrapper _updateTimer;
    private readonly PrompterWindowController _prompterWindowController;

    private bool _isDisposed;

    /// <summary>Shared display-selection + window-mode + fullscreen settings.</summary>
    internal DisplaySettingsViewModel DisplaySettingsViewModel { get; }

    /// <summary>
    /// Shared notch settings — see <see cref="NotchSettingsViewModel"/>. Changes
    /// re-apply the window placement.
    /// </summary>
    internal NotchSettingsViewModel NotchSettingsViewModel { get; }

    /// <summary>Forwards to the display settings view model — the single source of truth.</summary>
    internal PrompterWindowMode WindowMode => DisplaySettingsViewModel.PresentationMode;

    /// <summary>Persisted display info for non-floating modes; floating ignores it.</summary>
    internal DisplayAreaInfo? FixedDisplayInfo => DisplaySettingsViewModel.FixedDisplayInfo;

    /// <summary>
    /// Size the host window should be for the current mode: the saved floating
    /// size in <see cref="PrompterWindowMode.Floating"/>, the notch size in
    /// <see cref="PrompterWindowMode.Notch"/>, otherwise the resolved monitor bounds.
    /// </summary>
    internal Size CurrentWindowSize => WindowMode switch
    {
        PrompterWindowMode.Floating => _placementService.FloatingSize,
        PrompterWindowMode.Notch => _placementService.GetNotchSize(FixedDisplayInfo?.DisplayDeviceId ?? string.Empty),
        _ => FixedDisplayInfo?.MonitorBounds.ToSize() ?? _prompterDisplay.DisplayArea.MonitorBounds.ToSize()
    };

    /// <summary>
    /// Absolute position for the host window in the current mode. Floating uses
    /// the saved per-display point (virtual-desktop coords); notch uses its fixed
    /// position on the resolved display; fullscreen aligns with the resolved
    /// monitor's top-left.
    /// </summary>
    internal Point CurrentWindowPosition => WindowMode switch
    {
        PrompterWindowMode.Floating => _placementService.GetFloatingAbsolutePosition(),
        PrompterWindowMode.Notch => _placementService.GetFixedAbsolutePosition(FixedDisplayInfo?.DisplayDeviceId ?? string.Empty, PrompterWindowMode.Notch),
        _ => FixedDisplayInfo?.MonitorBounds.TopLeft ?? _prompterDisplay.DisplayArea.MonitorBounds.TopLeft
    };

    /// <summary>The collection of selectable display tiles (one per physical display).</summary>
    public ObservableCollection<DisplayTileViewModel> Displays { get; } = [];

    /// <summary>
    /// Stores monitor bounds keyed by DisplayDeviceId for use by RecomputeLayout().
    /// </summary>
    private readonly Dictionary<string, Rect> _displayBounds = [];

    /// <summary>
    /// Available canvas width. Changing it recomputes the tile layout.
    /// </summary>
    [ObservableProperty]
    public partial double CanvasWidth { get; set; }

    /// <summary>
    /// Available canvas height. Changing it recomputes the tile layout.
    /// </summary>
    [ObservableProperty]
    public partial double CanvasHeight { get; set; }

    internal DisplayModeViewModel(string serialNumber, PrompterWindowController prompterWindowController, IPrompterDisplay prompterDisplay, IDisplayAreaService displayAreaService, IDispatcherQueueWrapper dispatcher, ISettingsService settingsService, IPrompterWindowPlacementService placementService, ILogger<DisplayModeViewModel> logger)
    {
        _prompterWindowController = prompterWindowController;
        _prompterDisplay = prompterDisplay;
        _displayAreaService = displayAreaService;
        _dispatcher = dispatcher;
        _placementService = placementService;
        _logger = logger;
        _updateTimer = dispatcher.CreateTimer();

        DisplaySettingsViewModel = new DisplaySettingsViewModel(serialNumber, prompterDisplay, displayAreaService, settingsService, dispatcher);
        NotchSettingsViewModel = new NotchSettingsViewModel(placementService, ReapplyWindowPlacement);

        _displayAreaService.DisplayAreaAdded += OnDisplayAreaAdded;
        _displayAreaService.DisplayAreaRemoved += OnDisplayAreaRemoved;
        _displayAreaService.DisplayAreaUpdated += OnDisplayAreaUpdated;
        _prompterWindowController.WindowChanged += OnPrompterWindowChanged;
        DisplaySettingsViewModel.WindowModeChangeRequested += OnPrompterWindowModeChanged;
        DisplaySettingsViewModel.DisplayChangeRequested += OnPrompterDisplayAreaChanged;
        DisplaySettingsViewModel.FullscreenChangeRequested += OnPrompterFullscreenChanged;

        RebuildAndLayout(_displayAreaService.DisplayAreas.Values);
    }

    private void OnPrompterWindowModeChanged(object? sender, ValueChangedEventArgs<PrompterWindowMode> e)
    {
        _prompterWindowController.ApplyWindowMode(WindowMode, CurrentWindowPosition, CurrentWindowSize);
    }

    private void OnPrompterFullscreenChanged(object? sender, bool e)
    {
        // Apply whichever mode is currently active so toggling the Fullscreen
        // switch while in Fullscreen mode resizes/repositions the panel
        // without changing modes.
        _prompterWindowController.ApplyWindowMode(WindowMode, CurrentWindowPosition, CurrentWindowSize);
    }

    /// <summary>
    /// Floating mode keeps its own saved position, so a display change only moves the window in
    /// notch and fullscreen modes.
    /// </summary>
    private void OnPrompterDisplayAreaChanged(object? sender, ValueChangedEventArgs<DisplayAreaInfo> e)
    {
        // Resolve the currently-active mode (read straight from settings) and
        // reapply position + size, since non-floating modes lock to a specific
        // display area.
        _prompterWindowController.ApplyWindowMode(WindowMode, CurrentWindowPosition, CurrentWindowSize);
    }

    /// <summary>
    /// Re-applies the current mode's window placement without switching modes.
    /// Called when the notch settings change so an open notch tracks the new
    /// values live.
    /// </summary>
    internal void ReapplyWindowPlacement()
    {
        _prompterWindowController.ApplyWindowMode(WindowMode, CurrentWindowPosition, CurrentWindowSize);
    }

    /// <summary>
    /// Window move and resize events come in bursts; throttling to 500 ms means the display lookup
    /// and saved floating state update at most once per burst.
    /// </summary>
    private void OnPrompterWindowChanged(object? sender, EventArgs e)
    {
        _updateTimer.Throttle(() =>
        {
            if (!_prompterWindowController.TryGetCurrentWindowMetrics(out var windowId, out var position, out var size))
            {
                return;
            }

            try
            {
                // Nearest fallback still yields a display when the window sits partly or wholly
                // off-screen.
                var displayArea = Microsoft.UI.Windowing.DisplayArea.GetFromWindowId(windowId, Microsoft.UI.Windowing.DisplayAreaFallback.Nearest);
                string? newAssociatedDisplayDeviceId = null;

                foreach (var displayTile in Displays)
                {
                    // Exactly the tile whose DisplayId matches is marked as the current target;
                    // all others are cleared, including when nothing matches.
                    displayTile.IsCurrentTarget = displayTile.DisplayId == displayArea.DisplayId;
                    if (displayTile.IsCurrentTarget)
                    {
                        newAssociatedDisplayDeviceId = displayTile.DisplayDeviceId;
                    }
                }

                // Only floating mode follows the window around; in the other modes the display is
                // fixed by settings, so a move must not overwrite it. When no tile matches,
                // nothing is saved.
                if (WindowMode == PrompterWindowMode.Floating && newAssociatedDisplayDeviceId is not null)
                {
                    _placementService.UpdateFloatingState(size, position, newAssociatedDisplayDeviceId);

                    // Let the on-screen movement drive the display picker too: moving the
                    // window onto another display switches the selection.
                    DisplaySettingsViewModel.AdoptDisplay(newAssociatedDisplayDeviceId);
                }
            }
            catch (Exception ex)
            {
                // A failed lookup is logged and skipped, so one bad window event does not stop
                // later updates.
                _logger.LogWarning(ex, "Failed to update associated display.");
            }
        }, TimeSpan.FromMilliseconds(500));
    }

    /// <summary>
    /// Display events may arrive off the UI thread, and the tiles are bound to the UI, so the
    /// rebuild is queued onto the dispatcher.
    /// </summary>
    private void OnDisplayAreaAdded(object? sender, DisplayAreaInfo e)
    {
        _dispatcher.TryEnqueue(() => RebuildAndLayout(_displayAreaService.DisplayAreas.Values));
    }

    private void OnDisplayAreaRemoved(object? sender, DisplayAreaInfo e)
    {
        _dispatcher.TryEnqueue(() => RebuildAndLayout(_displayAreaService.DisplayAreas.Values));
    }

    private void OnDisplayAreaUpdated(object? sender, DisplayAreaInfo e)
    {
        _dispatcher.TryEnqueue(() => RebuildAndLayout(_displayAreaService.DisplayAreas.Values));
    }

    /// <summary>
    /// Rebuilds the area tiles from the provided display areas, then runs layout.
    /// </summary>
    private void RebuildAndLayout(IEnumerable<DisplayAreaInfo> infos)
    {
        // The sequence is materialised once because it is enumerated twice, for numbering and for
        // sorting.
        var infoList = infos.ToList();

        // Display numbers follow the monitor's device slot (DISPLAY1, DISPLAY2, ...), as Windows Settings does,
        // not its on-screen position.
        var numbers = GetWindowsDisplayNumbers(infoList);

        // Tiles are listed top-to-bottom, then left-to-right, so their list order matches reading
        // order even though their numbers follow device slots.
        var sortedInfos = infoList
            .OrderBy(i => i.MonitorBounds.Y)
            .ThenBy(i => i.MonitorBounds.X)
            .ToList();

        // Full rebuild: the tiles and the bounds map are cleared together, so they always hold the
        // same set of device ids.
        Displays.Clear();
        _displayBounds.Clear();

        // Mark as the prompter only the display the prompter targets directly; other target types mark none.
        var prompterDeviceId = _prompterDisplay.Type == PrompterType.PhysicalPrompter
            ? _prompterDisplay.DisplayArea.DisplayDeviceId
            : null;

        // Numbers come from the unsorted list but are looked up by device id, so the sort order
        // does not change the numbering.
        for (var i = 0; i < sortedInfos.Count; i++)
        {
            var info = sortedInfos[i];
            // Pixel sizes are rounded, not truncated, so 1919.6 shows as 1920.
            var monitorWidth = (int)Math.Round(info.MonitorBounds.Width);
            var monitorHeight = (int)Math.Round(info.MonitorBounds.Height);

            var displayTile = new DisplayTileViewModel(info.DisplayDeviceId, info.IsPrimary, monitorWidth, monitorHeight, info.DisplayId)
            {
                Number = numbers[info.DisplayDeviceId],
                Name = info.Name,
                IsPrompter = !string.IsNullOrEmpty(prompterDeviceId) && info.DisplayDeviceId == prompterDeviceId
            };

            Displays.Add(displayTile);
            _displayBounds[info.DisplayDeviceId] = info.MonitorBounds;
        }

        RecomputeLayout();
    }

    /// <summary>
    /// Maps each monitor to the number Windows Settings shows for it, ordering by the device slot in its device name
    /// (DISPLAY1, DISPLAY2, ...). The digit follows the monitor's device slot, so it never depends on
    /// where other monitors sit. Items without a parseable DISPLAYn suffix sort last (<see cref="int.MaxValue"/>).
    /// </summary>
    internal static IReadOnlyDictionary<string, int> GetWindowsDisplayNumbers(IEnumerable<DisplayAreaInfo> infos)
    {
        // Slots that cannot be parsed all get int.MaxValue; the device id then breaks the tie, so
        // numbering is deterministic. Numbers start at 1. A duplicate DisplayDeviceId would make
        // ToDictionary throw.
        return infos
            .OrderBy(info => GetGdiDisplaySlot(info.SzDevice))
            .ThenBy(info => info.DisplayDeviceId, StringComparer.OrdinalIgnoreCase)
            .Select((info, index) => new KeyValuePair<string, int>(info.DisplayDeviceId, index + 1))
            .ToDictionary(pair => pair.Key, pair => pair.Value);
    }

    /// <summary>
    /// Parses the GDI device slot out of an HMONITOR's <c>MONITORINFOEXW.szDevice</c> name, which always ends in the
    /// display number, e.g. <c>\\.\DISPLAY3</c> → 3. Returns <see cref="int.MaxValue"/> when it can't be determined so
    /// those monitors collate last rather than colliding with a real display number.
    /// </summary>
    private static int GetGdiDisplaySlot(string szDevice)
    {
        // Take the trailing digit run (DISPLAY10 → 10) by seeking past the "DISPLAY" prefix — a suffix-only parse would
        // truncate a two-digit slot to its trailing '0' and collide 10/20/30… with 1/2/3… These are OS device names, so
        // the match is case-insensitive regardless of the current culture.
        const string prefix = "DISPLAY";
        // LastIndexOf finds the final "DISPLAY", so only the digits after it are parsed.
        var prefixIndex = szDevice.LastIndexOf(prefix, StringComparison.OrdinalIgnoreCase);
        if (prefixIndex < 0)
        {
            return int.MaxValue;
        }

        // Anything after the prefix that is not a whole number, such as "DISPLAY3x", or a zero
        // slot, falls back to int.MaxValue.
        return int.TryParse(szDevice.AsSpan(prefixIndex + prefix.Length), out var slot) && slot > 0
            ? slot
            : int.MaxValue;
    }

    /// <summary>
    /// Scales and positions ALL display tiles in one unified pass.
    ///
    /// Calculates the bounding box of every monitor's real physical position,
    /// finds the scale factor that fits the entire layout into the canvas,
    /// centers it, and positions all tiles together. This preserves the
    /// correct spatial relationships between monitors (e.g., above, beside).
    /// </summary>
    private void RecomputeLayout()
    {
        // The canvas starts at zero size until the view reports it, and layout waits until then;
        // with no tiles there is nothing to fit.
        if (CanvasWidth <= 0 || CanvasHeight <= 0 || Displays.Count == 0)
        {
            return;
        }

        // Compute the bounding box across all monitors using their real physical positions.
        var minX = double.PositiveInfinity;
        var minY = double.PositiveInfinity;
        var maxX = double.NegativeInfinity;
        var maxY = double.NegativeInfinity;

        foreach (var tile in Displays)
        {
            if (_displayBounds.TryGetValue(tile.DisplayDeviceId, out var bounds))
            {
                minX = Math.Min(minX, bounds.X);
                minY = Math.Min(minY, bounds.Y);
                maxX = Math.Max(maxX, bounds.X + bounds.Width);
                maxY = Math.Max(maxY, bounds.Y + bounds.Height);
            }
        }

        var totalWidth = maxX - minX;
        var totalHeight = maxY - minY;

        // Guards against dividing by zero when every monitor has zero size or no bounds were
        // found.
        if (totalWidth <= 0 || totalHeight <= 0)
        {
            return;
        }

        // Use the smaller ratio so the full layout fits within the canvas on both axes.
        var scale = Math.Min(CanvasWidth / totalWidth, CanvasHeight / totalHeight);

        // Center the scaled layout within the canvas.
        var offsetX = (CanvasWidth - totalWidth * scale) / 2;
        var offsetY = (CanvasHeight - totalHeight * scale) / 2;

        foreach (var tile in Displays)
        {
            if (_displayBounds.TryGetValue(tile.DisplayDeviceId, out var bounds))
            {
                // Each tile edge is rounded from absolute coordinates, and width is right minus x,
                // so touching monitors share an edge with no gap or overlap. Example: a 1920x1080
                // monitor placed beside another, with scale 0.1 and offset 0, spans x 192 to 384.
                var x = Math.Round((bounds.X - minX) * scale + offsetX);
                var y = Math.Round((bounds.Y - minY) * scale + offsetY);
                var right = Math.Round((bounds.X + bounds.Width - minX) * scale + offsetX);
                var bottom = Math.Round((bounds.Y + bounds.Height - minY) * scale + offsetY);

                tile.X = x;
                tile.Y = y;
                tile.Width = right - x;
                tile.Height = bottom - y;
                // Compact follows the rounded tile size, so the view can drop detail from small
                // tiles.
                tile.IsCompact = tile.Width < _compactTileThreshold || tile.Height < _compactTileThreshold;
            }
        }
    }

    public void Dispose()
    {
        // Dispose may be called more than once; the second call does nothing.
        if (_isDisposed)
        {
            return;
        }

        _prompterWindowController.WindowChanged -= OnPrompterWindowChanged;

        // The timer is stopped after the window event is unhooked, so no queued throttle callback
        // runs after disposal.
        if (_updateTimer.IsRunning)
        {
            _updateTimer.Stop();
        }

        DisplaySettingsViewModel.DisplayChangeRequested -= OnPrompterDisplayAreaChanged;
        DisplaySettingsViewModel.WindowModeChangeRequested -= OnPrompterWindowModeChanged;
        DisplaySettingsViewModel.FullscreenChangeRequested -= OnPrompterFullscreenChanged;
        DisplaySettingsViewModel.Dispose();

        _displayAreaService.DisplayAreaAdded -= OnDisplayAreaAdded;
        _displayAreaService.DisplayAreaRemoved -= OnDisplayAreaRemoved;
        _displayAreaService.DisplayAreaUpdated -= OnDisplayAreaUpdated;

        // This view model disposes the placement service, because its factory makes a new one for
        // each instance.
        _placementService.Dispose();

        _isDisposed = true;
    }

    /// <summary>
    /// Either canvas dimension changing refits the tiles; layout stays skipped until both are
    /// positive.
    /// </summary>
    partial void OnCanvasWidthChanged(double value) => RecomputeLayout();
    partial void OnCanvasHeightChanged(double value) => RecomputeLayout();
}
