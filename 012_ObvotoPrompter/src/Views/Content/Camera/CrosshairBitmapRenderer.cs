/*
 * Builds a square crosshair bitmap as premultiplied BGRA bytes. The crosshair has four corner
 * brackets around a square frame and a small plus sign at the centre. For each pixel, the code
 * finds the distance to the nearest line segment and turns it into anti-aliased coverage. It then
 * blends, from bottom to top, an optional edit-mode fill, a dark outline stroke and the coloured
 * core stroke, using straight-alpha "over" compositing. The result is premultiplied at the end.
 * Shape sizes scale with sizePx, and stroke widths scale with dpiScale.
 */
using System.Runtime.InteropServices;

namespace Obvoto.Prompter.Views.Content.Camera;

internal static class CrosshairBitmapRenderer
{
    /// <summary>
    /// Shape sizes are fractions of the bitmap side. Stroke widths are in DIPs and get multiplied
    /// by dpiScale.
    /// </summary>
    private const double _frameHalfFactor = 0.43;
    private const double _cornerArmFactor = 0.22;
    private const double _crossArmFactor = 0.10;
    private const double _coreStrokeDip = 2.5;
    private const double _outlineStrokeDip = 5.0;
    private const double _outlineAlpha = 0.55;
    private static readonly (double r, double g, double b, double a) _editingFillColor = (1.0, 1.0, 1.0, 0.10);

    public static byte[] Render(int sizePx, double dpiScale, bool isEditing, Windows.UI.Color color)
    {
        // Both guards matter: a zero size would produce an empty buffer, and a zero scale would
        // produce zero-width strokes.
        ArgumentOutOfRangeException.ThrowIfLessThanOrEqual(sizePx, 0);
        ArgumentOutOfRangeException.ThrowIfLessThanOrEqual(dpiScale, 0);

        // The buffer holds 4 bytes per pixel, in row-major order from the top row down.
        byte[] pixels = new byte[sizePx * sizePx * 4];
        // The centre lies between pixels for even sizes. For 100 px it is 49.5, so pixels 49 and
        // 50 mirror each other.
        double center = (sizePx - 1) / 2.0;
        double frameHalf = _frameHalfFactor * sizePx;
        // For 100 px: frameHalf is 43 and cornerArm is 0.22 * 86 = 18.92, so each bracket arm runs
        // from 24.08 to 43 px out from the centre.
        double cornerArm = _cornerArmFactor * frameHalf * 2.0;
        double crossArm = _crossArmFactor * sizePx;
        // These are half-widths, because they are compared with the distance from a segment's
        // centreline. At dpiScale 1.5, the core half-width is 1.875 and the outline half-width is
        // 3.75.
        double coreStroke = _coreStrokeDip * dpiScale / 2.0;
        double outlineStroke = _outlineStrokeDip * dpiScale / 2.0;

        double coreAlpha = color.A / 255.0;
        (double r, double g, double b, double a) core = (color.R / 255.0, color.G / 255.0, color.B / 255.0, coreAlpha);
        (double r, double g, double b, double a) outline = (0.0, 0.0, 0.0, _outlineAlpha * coreAlpha);

        for (int y = 0; y < sizePx; y++)
        {
            for (int x = 0; x < sizePx; x++)
            {
                // Absolute offsets fold every pixel into one quadrant, so one set of segments
                // draws all four corners.
                double dx = Math.Abs(x - center);
                double dy = Math.Abs(y - center);

                // These are the vertical and horizontal arms of a corner bracket, lying on the
                // frame edge at frameHalf.
                double cornerX = SegmentDistance(dx - frameHalf, dy, frameHalf - cornerArm, frameHalf);
                double cornerY = SegmentDistance(dy - frameHalf, dx, frameHalf - cornerArm, frameHalf);
                // These are the plus-sign arms, running from the centre out to crossArm along each
                // axis.
                double crossX = SegmentDistance(dx, dy, 0, crossArm);
                double crossY = SegmentDistance(dy, dx, 0, crossArm);
                double distance = Math.Min(Math.Min(cornerX, cornerY), Math.Min(crossX, crossY));

                double coreCoverage = Coverage(distance - coreStroke);
                double outlineCoverage = Coverage(distance - outlineStroke);

                // In edit mode the area inside the frame gets a faint white fill.
                double outR = 0, outG = 0, outB = 0, outA = 0;
                if (isEditing)
                {
                    // The larger of dx and dy measures distance to a square, so this fills the
                    // frame's square interior and anti-aliases its edge.
                    BlendOver(ref outR, ref outG, ref outB, ref outA, _editingFillColor, Coverage(Math.Max(dx, dy) - frameHalf));
                }

                // The outline is drawn first so the wider dark stroke sits under the core and
                // shows only as a border.
                BlendOver(ref outR, ref outG, ref outB, ref outA, outline, outlineCoverage);
                BlendOver(ref outR, ref outG, ref outB, ref outA, core, coreCoverage);

                // Premultiplied BGRA.
                int offset = (y * sizePx + x) * 4;
                pixels[offset + 0] = ToPremultipliedByte(outB, outA);
                pixels[offset + 1] = ToPremultipliedByte(outG, outA);
                pixels[offset + 2] = ToPremultipliedByte(outR, outA);
                pixels[offset + 3] = (byte)Math.Round(Math.Clamp(outA, 0, 1) * 255);
            }
        }

        return pixels;
    }

    /// Exact distance from a sample to a segment in (across, along) coordinates.
    private static double SegmentDistance(double across, double along, double alongMin, double alongMax)
    {
        // alongOffset is zero within the segment's extent and otherwise the distance past the
        // nearer end. Points past an end therefore measure to that endpoint.
        double alongOffset = Math.Max(Math.Max(alongMin - along, along - alongMax), 0);
        return Math.Sqrt((across * across) + (alongOffset * alongOffset));
    }

    /// Anti-aliased fill coverage from signed distance to a shape edge (negative = inside):
    /// a full pixel of 1px-wide linear falloff centered on the edge.
    private static double Coverage(double signedDistance)
    {
        // Examples: -0.5 gives 1, 0 gives 0.5, and 0.5 or more gives 0.
        return Math.Clamp(0.5 - signedDistance, 0, 1);
    }

    private static void BlendOver(ref double r, ref double g, ref double b, ref double a,
        (double r, double g, double b, double a) color, double coverage)
    {
        double srcAlpha = color.a * coverage;
        // Skipping zero-alpha sources also avoids dividing by zero when the destination is still
        // fully transparent.
        if (srcAlpha <= 0)
        {
            return;
        }

        double outAlpha = srcAlpha + (a * (1 - srcAlpha));
        r = ((color.r * srcAlpha) + (r * a * (1 - srcAlpha))) / outAlpha;
        g = ((color.g * srcAlpha) + (g * a * (1 - srcAlpha))) / outAlpha;
        b = ((color.b * srcAlpha) + (b * a * (1 - srcAlpha))) / outAlpha;
        a = outAlpha;
    }

    /// <summary>
    /// The channels are kept in straight alpha during blending and multiplied by alpha only here,
    /// when converting to bytes.
    /// </summary>
    private static byte ToPremultipliedByte(double channel, double alpha)
    {
        return (byte)Math.Round(Math.Clamp(channel * alpha, 0, 1) * 255);
    }
}
