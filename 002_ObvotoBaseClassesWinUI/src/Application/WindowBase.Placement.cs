using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Windowing;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.WinUI.Settings;
using Obvoto.BaseClasses.WinUI.WindowPlacement;
using Windows.Graphics;

namespace Obvoto.BaseClasses.WinUI;

/// <summary>
/// Keeps where the window was when it closed (<see cref="CommonUiSettings.WindowPlacement"/> under
/// <see cref="PlacementPersistenceKey"/>) and puts it there again when it opens: on the same monitor, or the
/// primary one when that monitor is gone, at the same size in device-independent pixels, kept within the work area.
/// </summary>
public abstract partial class WindowBase
{
    /// <summary>The window's bounds while it was last neither maximized nor minimized.</summary>
    private RectInt32? _normalBounds;

    private static ISettingsService? PlacementSettings =>
        ApplicationBase.Current?.Services.GetService<ISettingsService>();

    private Setting<WindowPlacementData?> PlacementSetting => CommonUiSettings.WindowPlacement.WithScope(PlacementPersistenceKey);

    /// <summary>Puts the window where it was last; false when nothing was kept for it.</summary>
    private bool RestorePlacement()
    {
        if (PlacementSettings?.Get(PlacementSetting) is not { } data)
        {
            return false;
        }
        MonitorSnapshot monitor;
        RectInt32 bounds;
        if (data is { SizeDips: { } size, RelativePosition: { } position })
        {
            monitor = MonitorSnapshotProvider.TryFindMonitor(data.MonitorDeviceId, data.MonitorGdiName) ?? MonitorSnapshotProvider.GetPrimaryMonitor();
            bounds = WindowPlacementGeometry.ToWindowRect(size, position, monitor.Bounds, monitor.DpiScale);
        }
        else if (WindowPlacementGeometry.IsValidLegacyRect(data.NormalPosition))
        {
            var legacy = data.NormalPosition!.Value;
            bounds = new RectInt32(legacy.Left, legacy.Top, legacy.Right - legacy.Left, legacy.Bottom - legacy.Top);
            monitor = MonitorSnapshotProvider.GetMonitorForRect(bounds) ?? MonitorSnapshotProvider.GetPrimaryMonitor();
        }
        else
        {
            return false;
        }

        bounds = WindowPlacementGeometry.ClampToWorkArea(bounds, monitor.WorkArea);
        AppWindow.MoveAndResize(bounds);
        _normalBounds = bounds;
        if (data.IsMaximized && AppWindow.Presenter is OverlappedPresenter presenter)
        {
            presenter.Maximize();
        }
        return true;
    }

    private void TrackNormalBounds()
    {
        if (AppWindow.Presenter is OverlappedPresenter { State: OverlappedPresenterState.Restored })
        {
            _normalBounds = new RectInt32(AppWindow.Position.X, AppWindow.Position.Y, AppWindow.Size.Width, AppWindow.Size.Height);
        }
    }

    private void SavePlacement()
    {
        if (PlacementSettings is not { } settings || _normalBounds is not { } bounds)
        {
            return;
        }
        var monitor = MonitorSnapshotProvider.GetMonitorForRect(bounds) ?? MonitorSnapshotProvider.GetPrimaryMonitor();
        var (size, position) = WindowPlacementGeometry.ToPersisted(bounds, monitor.Bounds, monitor.DpiScale);
        settings.Set(PlacementSetting, new WindowPlacementData
        {
            MonitorDeviceId = monitor.DeviceId,
            MonitorGdiName = monitor.GdiName,
            SizeDips = size,
            RelativePosition = position,
            IsMaximized = AppWindow.Presenter is OverlappedPresenter { State: OverlappedPresenterState.Maximized },
        });
    }
}
