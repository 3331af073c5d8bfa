using System;

namespace Obvoto.Prompter.Views.Content.Prompter;

/// <summary>
/// The black bands around the camera preview: the video frame keeps its aspect ratio inside the
/// preview panel, and what the fitted frame leaves free on the left and right (Horizontal) or at the
/// top and bottom (Vertical) is covered, with equal bands on opposite sides. Values are in DIPs.
/// </summary>
internal readonly record struct PreviewLetterboxStrips(double Horizontal, double Vertical);

internal static class PreviewLetterbox
{
    /// <summary>
    /// No bands while either size is unknown (zero). The bands are rounded up to whole physical
    /// pixels at the given rasterization scale, so no seam of the stretched video shows beside them.
    /// </summary>
    public static PreviewLetterboxStrips Calculate(double panelWidth, double panelHeight, uint videoWidth, uint videoHeight, double rasterizationScale)
    {
        if (panelWidth <= 0 || panelHeight <= 0 || videoWidth == 0 || videoHeight == 0)
        {
            return default;
        }

        double scale = rasterizationScale > 0 ? rasterizationScale : 1.0;
        double videoAspect = (double)videoWidth / videoHeight;
        double horizontal = 0;
        double vertical = 0;
        if (panelWidth / panelHeight > videoAspect)
        {
            // Panel wider than the video: pillarbox.
            horizontal = (panelWidth - panelHeight * videoAspect) / 2;
        }
        else
        {
            // Panel taller than the video: letterbox.
            vertical = (panelHeight - panelWidth / videoAspect) / 2;
        }

        return new PreviewLetterboxStrips(
            Math.Ceiling(horizontal * scale) / scale,
            Math.Ceiling(vertical * scale) / scale);
    }
}
