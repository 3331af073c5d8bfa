using static Obvoto.BaseClasses.WinUI.WindowPlacement.WindowPlacementData;
using Windows.Graphics;
using static System.Math;

namespace Obvoto.BaseClasses.WinUI.WindowPlacement;

/// <summary>
///     Pure geometry helpers for converting between DIPs, raw pixels, and monitor-relative coordinates.
/// </summary>
internal static class WindowPlacementGeometry
{
    /// <summary>
    ///     Converts a window rectangle expressed in raw pixels into the persisted form:
    ///     a DIP size and a position offset relative to the monitor bounds.
    /// </summary>
    public static (Size SizeDips, Point RelativePosition) ToPersisted(
        RectInt32 windowRect,
        RectInt32 monitorBounds,
        double dpiScale)
    {
        if (dpiScale <= 0)
        {
            throw new ArgumentOutOfRangeException(nameof(dpiScale), dpiScale, "DPI scale must be positive");
        }

        // Size is divided by the scale, e.g. 1500 px at 1.5 gives 1000 DIPs. Position stays in
        // pixels, offset from the monitor origin: X 2100 on a monitor at 1920 gives 180.
        var sizeDips = new Size(windowRect.Width / dpiScale, windowRect.Height / dpiScale);
        var relativePosition = new Point(
            windowRect.X - monitorBounds.X, windowRect.Y - monitorBounds.Y);

        return (sizeDips, relativePosition);
    }

    /// <summary>
    ///     Converts a persisted size and monitor-relative position into an absolute pixel rectangle.
    /// </summary>
    public static RectInt32 ToWindowRect(Size sizeDips, Point relativePosition, RectInt32 monitorBounds,
        double dpiScale)
    {
        if (dpiScale <= 0)
        {
            throw new ArgumentOutOfRangeException(nameof(dpiScale), dpiScale, "DPI scale must be positive");
        }

        // Only the size is scaled; Max keeps each side at least 1 px. E.g. 1000 DIPs at 1.25 gives
        // 1250 px.
        return new RectInt32(
            monitorBounds.X + relativePosition.X,
            monitorBounds.Y + relativePosition.Y,
            Max(1, (int)Round(sizeDips.Width * dpiScale)),
            Max(1, (int)Round(sizeDips.Height * dpiScale)));
    }

    /// <summary>
    ///     Clamps the supplied rectangle so it fully fits within the work area, shrinking the size if the monitor is smaller.
    /// </summary>
    public static RectInt32 ClampToWorkArea(RectInt32 windowRect, RectInt32 workArea)
    {
        // Shrinking first keeps the clamp's upper bound at or above its lower bound, otherwise
        // Math.Clamp throws. E.g. 2000 px wide on a 1920 area at X 0 gives width 1920, X 0.
        var width = Min(windowRect.Width, workArea.Width);
        var height = Min(windowRect.Height, workArea.Height);

        var x = Clamp(windowRect.X, workArea.X, workArea.X + workArea.Width - width);
        var y = Clamp(windowRect.Y, workArea.Y, workArea.Y + workArea.Height - height);

        return new RectInt32(x, y, width, height);
    }

    /// <summary>
    ///     Maps a rect expressed relative to the primary monitor work-area origin onto absolute virtual-desktop coordinates.
    /// </summary>
    public static RectInt32 WorkspaceToScreen(Rect workspaceRect, RectInt32 primaryWorkArea)
    {
        return new RectInt32(
            workspaceRect.Left + primaryWorkArea.X,
            workspaceRect.Top + primaryWorkArea.Y,
            workspaceRect.Right - workspaceRect.Left,
            workspaceRect.Bottom - workspaceRect.Top);
    }

    /// <summary>
    ///     Converts an absolute virtual-desktop rect to coordinates relative to the primary monitor work-area origin.
    /// </summary>
    public static Rect ScreenToWorkspace(RectInt32 windowRect, RectInt32 primaryWorkArea)
    {
        // Right and bottom are edges, shifted like left and top: an 800×600 window at (100, 140)
        // with work-area origin (0, 40) gives 100, 100, 900, 700.
        return new Rect(
            windowRect.X - primaryWorkArea.X,
            windowRect.Y - primaryWorkArea.Y,
            (windowRect.X + windowRect.Width) - primaryWorkArea.X,
            (windowRect.Y + windowRect.Height) - primaryWorkArea.Y);
    }

    /// <summary>
    ///     Converts the legacy normal-position rectangle (raw pixels, absolute coordinates) to the new DIP-based format.
    /// </summary>
    public static (Size SizeDips, Point RelativePosition) MigrateLegacy(Rect legacyNormalPosition,
        RectInt32 monitorBounds, double monitorDpiScale)
    {
        return ToPersisted(
            new RectInt32(
                legacyNormalPosition.Left,
                legacyNormalPosition.Top,
                legacyNormalPosition.Right - legacyNormalPosition.Left,
                legacyNormalPosition.Bottom - legacyNormalPosition.Top),
            monitorBounds,
            monitorDpiScale);
    }

    public static bool IsValidLegacyRect(Rect? rect)
    {
        // Rejects null, a missing edge, or zero or negative width or height.
        return rect is { Right: { } r, Left: { } l, Bottom: { } b, Top: { } t } && r > l && b > t;
    }
}
