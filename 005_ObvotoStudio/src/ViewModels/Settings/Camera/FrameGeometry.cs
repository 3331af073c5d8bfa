namespace Obvoto.Studio.ViewModels.Settings.Camera
{
    /// <summary>Square frame in normalized units: left, top, and one shared size.</summary>
    internal readonly record struct FrameRect(double Left, double Top, double Size);

    /// <summary>Unified live-frame pose: zoom, pan and tilt.</summary>
    internal readonly record struct FramePtz(double Zoom, int Pan, int Tilt);

    /// <summary>Pure math: frame rect ↔ ptz plus move and corner/edge resize rules.</summary>
    internal static class FrameGeometry
    {
        // MARK: CONSTS

        private const double Epsilon = 1e-6;

        // MARK: MAPPING

        /// <summary>Frame for the current pose; zoom&lt;=0 spans the whole frame.</summary>
        public static FrameRect ToRect(FramePtz ptz, double zoomMin, int panExtent, int tiltExtent)
        {
            // Size is zoomMin / zoom, so zoomMin 100 at zoom 200 gives 0.5. A zoom at or below
            // Epsilon shows the whole frame.
            double size = ptz.Zoom > Epsilon ? Math.Clamp(zoomMin / ptz.Zoom, 0, 1) : 1;
            double slack = 1 - size;
            // Pan maps to -1..1 of its extent; an extent of 0 keeps the frame centered.
            double xNorm = panExtent > 0 ? ptz.Pan / (double)panExtent : 0;
            double yNorm = tiltExtent > 0 ? ptz.Tilt / (double)tiltExtent : 0;
            // With slack 0.5, full negative pan gives left 0, center gives 0.25 and full positive
            // gives 0.5. Tilt is inverted, so positive tilt moves the frame up.
            double left = Math.Clamp(slack / 2 * (1 + xNorm), 0, slack);
            double top = Math.Clamp(slack / 2 * (1 - yNorm), 0, slack);

            return new FrameRect(left, top, size);
        }

        /// <summary>Zoom/pan/tilt that show this frame; size floors at zoomMin/zoomMax, pan/tilt snap to whole units.</summary>
        public static FramePtz FromRect(FrameRect rect, double zoomMin, double zoomMax, int panExtent, int tiltExtent)
        {
            double minSize = MinSizeFor(zoomMin, zoomMax);
            double size = Math.Clamp(rect.Size, minSize, 1);
            // Inverse of ToRect: size 0.5 with zoomMin 100 gives zoom 200, capped at zoomMax.
            double zoom = size > Epsilon ? Math.Clamp(zoomMin / size, zoomMin, zoomMax) : zoomMax;
            double slack = 1 - size;

            // A full-size frame has no room to move, so pan and tilt reset to center.
            if (slack <= Epsilon)
            {
                return new FramePtz(zoom, 0, 0);
            }

            // Inverts left = slack/2 · (1 + x). Slack 0.5 with left 0.375 gives x 0.5, which is
            // pan 5 for an extent of 10.
            int pan = panExtent > 0
                ? Math.Clamp((int)Math.Round(((2 * rect.Left) / slack - 1) * panExtent), -panExtent, panExtent)
                : 0;
            // Same inversion with the sign flipped to match ToRect's tilt.
            int tilt = tiltExtent > 0
                ? Math.Clamp((int)Math.Round((1 - ((2 * rect.Top) / slack)) * tiltExtent), -tiltExtent, tiltExtent)
                : 0;

            return new FramePtz(zoom, pan, tilt);
        }

        // MARK: GEOMETRY

        /// <summary>Slide the frame's interior, keeping it inside the frame.</summary>
        public static FrameRect MoveInterior(FrameRect rect, double dxNorm, double dyNorm)
        {
            double slack = Math.Max(0, 1 - rect.Size);
            double left = Math.Clamp(rect.Left + dxNorm, 0, slack);
            double top = Math.Clamp(rect.Top + dyNorm, 0, slack);

            return new FrameRect(left, top, rect.Size);
        }

        /// <summary>Resize larger/smaller by a corner grab, keeping the opposite corner fixed.</summary>
        public static FrameRect ResizeFromCorner(
            FrameRect rect, FrameGrip corner, double px, double py, double minSize)
        {
            // Anchor is the opposite corner.
            (double anchorX, double anchorY) = corner switch
            {
                FrameGrip.TopLeft => (rect.Left + rect.Size, rect.Top + rect.Size),
                FrameGrip.TopRight => (rect.Left, rect.Top + rect.Size),
                FrameGrip.BottomLeft => (rect.Left + rect.Size, rect.Top),
                FrameGrip.BottomRight => (rect.Left, rect.Top),
                _ => (rect.Left, rect.Top),   // not a corner grip
            };

            // Checked after the switch, so the default anchor is never used.
            if (corner is not (FrameGrip.TopLeft or FrameGrip.TopRight or FrameGrip.BottomLeft or FrameGrip.BottomRight))
            {
                return rect;
            }

            px = Math.Clamp(px, 0, 1);
            py = Math.Clamp(py, 0, 1);

            // Keep it square: size is the mean of the two drag distances from the anchor.
            double dx = Math.Abs(px - anchorX);
            double dy = Math.Abs(py - anchorY);
            // Example: anchor (0.8, 0.8) with TopLeft dragged to (0.3, 0.4) gives dx 0.5, dy 0.4
            // and size 0.45.
            double size = (dx + dy) / 2;

            // Room between the anchor and the grabbed side limits how far the frame may grow.
            double roomRight = corner is FrameGrip.TopLeft or FrameGrip.BottomLeft
                ? anchorX
                : 1 - anchorX;
            double roomDown = corner is FrameGrip.TopLeft or FrameGrip.TopRight
                ? anchorY
                : 1 - anchorY;
            // For TopLeft the room is the anchor itself, so an anchor at (0.8, 0.8) allows up to
            // 0.8.
            double maxSize = Math.Min(1, Math.Min(roomRight, roomDown));

            // Math.Max keeps the bounds ordered, since Math.Clamp throws when min exceeds max.
            size = Math.Clamp(size, minSize, Math.Max(minSize, maxSize));

            // Place the frame so the anchor stays put.
            double left = corner is FrameGrip.TopLeft or FrameGrip.BottomLeft
                ? anchorX - size
                : anchorX;
            double top = corner is FrameGrip.TopLeft or FrameGrip.TopRight
                ? anchorY - size
                : anchorY;

            return new FrameRect(left, top, size);
        }

        /// <summary>Resize larger/smaller by an edge grab, keeping the opposite edge fixed and size symmetric about the perpendicular center.</summary>
        public static FrameRect ResizeFromEdge(
            FrameRect rect, FrameGrip edge, double px, double py, double minSize)
        {
            px = Math.Clamp(px, 0, 1);
            py = Math.Clamp(py, 0, 1);

            // Anchor is the opposite edge along the resize axis; horizontal means Right/Left, otherwise Bottom/Top.
            double anchor;
            double demand;
            double room;
            bool horizontal;

            switch (edge)
            {
                case FrameGrip.Right:
                    anchor = rect.Left;
                    // Becomes negative when the pointer crosses the anchor; the clamp then raises
                    // it to minSize.
                    demand = px - anchor;
                    room = 1 - anchor;
                    horizontal = true;
                    break;

                case FrameGrip.Left:
                    anchor = rect.Left + rect.Size;
                    demand = anchor - px;
                    room = anchor;
                    horizontal = true;
                    break;

                case FrameGrip.Bottom:
                    anchor = rect.Top;
                    demand = py - anchor;
                    room = 1 - anchor;
                    horizontal = false;
                    break;

                case FrameGrip.Top:
                    anchor = rect.Top + rect.Size;
                    demand = anchor - py;
                    room = anchor;
                    horizontal = false;
                    break;

                default:
                    return rect;   // not an edge grip
            }

            double maxSize = Math.Min(1, room);
            // Math.Max keeps the Clamp bounds ordered, as in ResizeFromCorner.
            double size = Math.Clamp(demand, minSize, Math.Max(minSize, maxSize));

            // Place the anchor edge where it was; grow/shrink from there by size.
            double near = edge is FrameGrip.Right or FrameGrip.Bottom
                ? anchor
                : anchor - size;

            // Keep the center on the frame's perpendicular, width, or height, or the rect drifts away.
            double perpCenter = horizontal
                ? rect.Top + (rect.Size / 2)
                : rect.Left + (rect.Size / 2);
            double slack = Math.Max(0, 1 - size);
            // Example: top 0.2 and size 0.4 give center 0.4. New size 0.6 puts the near side at
            // 0.1, clamped to [0, 0.4].
            double perpNear = Math.Clamp(perpCenter - (size / 2), 0, slack);

            return horizontal
                ? new FrameRect(near, perpNear, size)
                : new FrameRect(perpNear, near, size);
        }

        /// <summary>Smallest allowed frame size for a zoom range; below zoomMax it wouldn't shrink the crop.</summary>
        public static double MinSizeFor(double zoomMin, double zoomMax)
        {
            // Example: zoomMin 100 and zoomMax 400 give 0.25. A zoomMax near zero allows any size.
            return zoomMax > Epsilon ? zoomMin / zoomMax : 0;
        }
    }
}
