using Obvoto.Studio.ViewModels.Settings.Camera;
using Windows.Foundation;

namespace Obvoto.Studio.Ui;

/// <summary>
/// XAML-free, deterministic math for the Camera PTZ frame pad, so
/// hit-testing and drag recomputation work without a XAML-framework type.
/// Coordinates arrive in pad-relative space: (0,0) is the pad's top-left,
/// (width,height) is its bottom-right.
/// </summary>
internal static class FrameRegionPadGeometry
{
    /// <summary>
    /// Classifies <paramref name="p"/> against <paramref name="rect"/>'s
    /// grips. The four corner squares are checked before any edge segment
    /// so a corner's small square always wins over the edge line passing
    /// through it. Returns <see cref="FrameGrip.None"/> only when the
    /// point falls outside the rect and away from its grips.
    /// </summary>
    public static FrameGrip HitTest(Point p, double width, double height, FrameRect rect, double tolerancePx)
    {
        // Rect fields are fractions of the pad, and one Size scales both axes, so a non-square pad
        // gives a box of differing pixel width and height.
        double left = rect.Left * width;
        double top = rect.Top * height;
        double right = left + (rect.Size * width);
        double bottom = top + (rect.Size * height);

        if (IsNear(p.X, left, tolerancePx) && IsNear(p.Y, top, tolerancePx)) { return FrameGrip.TopLeft; }
        if (IsNear(p.X, right, tolerancePx) && IsNear(p.Y, top, tolerancePx)) { return FrameGrip.TopRight; }
        if (IsNear(p.X, left, tolerancePx) && IsNear(p.Y, bottom, tolerancePx)) { return FrameGrip.BottomLeft; }
        if (IsNear(p.X, right, tolerancePx) && IsNear(p.Y, bottom, tolerancePx)) { return FrameGrip.BottomRight; }

        // Edge grips only count between the corners' extents; points past an end outside the
        // corner squares fall through.
        if (IsNear(p.X, left, tolerancePx) && p.Y >= top && p.Y <= bottom) { return FrameGrip.Left; }
        if (IsNear(p.X, right, tolerancePx) && p.Y >= top && p.Y <= bottom) { return FrameGrip.Right; }
        if (IsNear(p.Y, top, tolerancePx) && p.X >= left && p.X <= right) { return FrameGrip.Top; }
        if (IsNear(p.Y, bottom, tolerancePx) && p.X >= left && p.X <= right) { return FrameGrip.Bottom; }

        // Bounds are inclusive, so a point exactly on an edge beyond tolerance still counts as
        // interior.
        if (p.X >= left && p.X <= right && p.Y >= top && p.Y <= bottom) { return FrameGrip.Interior; }

        return FrameGrip.None;
    }

    private static bool IsNear(double value, double target, double tolerance) =>
        System.Math.Abs(value - target) <= tolerance;

    /// <summary>
    /// Whether the captured grip identifies one of the four corner grips.
    /// </summary>
    internal static bool IsCorner(FrameGrip grip) => grip is FrameGrip.TopLeft or FrameGrip.TopRight
        or FrameGrip.BottomLeft or FrameGrip.BottomRight;

    /// <summary>
    /// Computes the recomputed frame rect/PTZ for a drag whose current
    /// pointer position is <paramref name="position"/>, captured at
    /// <paramref name="pressGrip"/>/<paramref name="pressPoint"/> from an
    /// origin rect <paramref name="originRect"/>, in pad-relative space:
    /// <list type="bullet">
    ///   <item><description>Interior: the pointer's pad-space delta shifts
    ///     the origin rect rigidly (pan/tilt only, zoom unchanged).</description></item>
    ///   <item><description>Corner: resized via
    ///     <see cref="FrameGeometry.ResizeFromCorner"/>.</description></item>
    ///   <item><description>Edge (Left/Right/Top/Bottom): resized via
    ///     <see cref="FrameGeometry.ResizeFromEdge"/>.</description></item>
    /// </list>
    /// The returned zoom is rounded to three decimals.
    /// </summary>
    public static (FrameRect Rect, FramePtz Ptz) ComputeDrag(
        FrameGrip pressGrip,
        FrameRect originRect,
        Point pressPoint,
        Point position,
        double width,
        double height,
        double zoomMinimum,
        double zoomMaximum,
        int panExtent,
        int tiltExtent)
    {
        // Minimum rect size comes from the zoom range, so a resize can never shrink the box past
        // what the camera's maximum zoom can frame.
        double minSize = FrameGeometry.MinSizeFor(zoomMinimum, zoomMaximum);
        FrameRect newRect;

        if (pressGrip == FrameGrip.Interior)
        {
            // Interior drags use the delta from the press point, normalised by pad size, so the
            // box keeps its grab offset; e.g. a 40px move on a 400px pad shifts it by 0.1.
            double dx = (position.X - pressPoint.X) / width;
            double dy = (position.Y - pressPoint.Y) / height;
            newRect = FrameGeometry.MoveInterior(originRect, dx, dy);
        }
        else
        {
            // Resizes use the absolute pointer position in normalised space, so the dragged corner
            // or edge tracks the pointer rather than an accumulated delta.
            double px = position.X / width;
            double py = position.Y / height;
            // Any non-corner, non-interior grip reaches ResizeFromEdge, including None.
            newRect = IsCorner(pressGrip)
                ? FrameGeometry.ResizeFromCorner(originRect, pressGrip, px, py, minSize)
                : FrameGeometry.ResizeFromEdge(originRect, pressGrip, px, py, minSize);
        }

        FramePtz recomputed = FrameGeometry.FromRect(newRect, zoomMinimum, zoomMaximum, panExtent, tiltExtent);
        // Only zoom is rounded to three decimals; pan and tilt pass through unchanged.
        FramePtz persisted = new FramePtz(System.Math.Round(recomputed.Zoom, 3), recomputed.Pan, recomputed.Tilt);
        return (newRect, persisted);
    }
}
