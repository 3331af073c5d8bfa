using System.IO;
using Microsoft.Extensions.Logging;
using Microsoft.Graphics.Canvas;
using Microsoft.Graphics.Canvas.Text;
using Microsoft.UI;
using Windows.Foundation;
using Windows.UI;

namespace Obvoto.WaveLink.Services;

/// <summary>
/// Renders square icons (a rounded square filled with a glyph, or an emoji) as PNG images.
/// </summary>
public sealed class IconGenerator : IDisposable
{
    /// <summary>
    /// Win2D takes sizes in device-independent pixels; at 96 DPI one of those is exactly one image
    /// pixel, so size 64 gives a 64 x 64 PNG.
    /// </summary>
    private const float Dpi = 96f;

    /// <summary>
    /// One device shared by every render and layout this instance creates; it is released only in
    /// Dispose.
    /// </summary>
    private readonly CanvasDevice _device;
    private readonly ILogger<IconGenerator> log;
    private bool _disposed;

    public IconGenerator(ILogger<IconGenerator> log)
    {
        this.log = log;
        _device = new CanvasDevice();
    }

    /// <summary>
    /// Renders a rounded-square icon filled with its glyph and returns the PNG bytes.
    /// </summary>
    /// <param name="fontFilePath">The absolute path to the glyph font file.</param>
    /// <param name="glyph">The single glyph to draw in the middle of the square.</param>
    /// <param name="size">The edge length, in pixels, of the square icon.</param>
    /// <param name="backgroundColor">The color of the square's background.</param>
    /// <param name="cornerRadius">The roundness of the square's corners, in pixels (<c>0</c> for a sharp square).</param>
    /// <param name="glyphColor">The color of the glyph.</param>
    /// <param name="glyphFontSize">The font size, in pixels, of the glyph.</param>
    /// <returns>A stream holding the PNG, or an empty stream when generation fails.</returns>
    public async Task<MemoryStream> CreateIconPngBytesAsync(string fontFilePath, string glyph, float size, Color backgroundColor, float cornerRadius, Color glyphColor, float glyphFontSize)
    {
        try
        {
            using var renderTarget = CreateFilledRenderTarget(fontFilePath, glyph, size, backgroundColor, glyphColor, cornerRadius, glyphFontSize);
            // The stream is not rewound after saving, so callers must set Position to zero before
            // reading.
            var memoryStream = new MemoryStream();
            await renderTarget.SaveAsync(memoryStream.AsRandomAccessStream(), CanvasBitmapFileFormat.Png);

            return memoryStream;
        }
        catch (Exception ex)
        {
            log.LogError(ex, "Failed to generate icon as PNG");
            return new MemoryStream();
        }
    }

    /// <summary>
    /// Creates a transparent square render target with the background shape and the glyph on top.
    /// </summary>
    private CanvasRenderTarget CreateFilledRenderTarget(string fontFilePath, string glyph, float size, Color background, Color glyphColor, float cornerRadius, float glyphFontSize)
    {
        var renderTarget = new CanvasRenderTarget(_device, size, size, Dpi);
        using (var session = renderTarget.CreateDrawingSession())
        {
            session.Clear(Colors.Transparent);
            session.FillRoundedRectangle(0, 0, size, size, cornerRadius, cornerRadius, background);
            using var format = new CanvasTextFormat
            {
                FontFamily = fontFilePath,
                FontSize = glyphFontSize,
                HorizontalAlignment = CanvasHorizontalAlignment.Center,
                VerticalAlignment = CanvasVerticalAlignment.Center
            };
            using var layout = new CanvasTextLayout(_device, glyph, format, size, size);
            Rect bounds = layout.LayoutBounds;
            // Layout bounds can start away from the layout origin, so subtracting Left and Top
            // centers the glyph's layout box rather than the box's origin. Example: size 64, width
            // 40, left 2 gives x = 12 - 2 = 10.
            float x = (size - (float)bounds.Width) / 2f - (float)bounds.Left;
            float y = (size - (float)bounds.Height) / 2f - (float)bounds.Top;
            session.DrawTextLayout(layout, new System.Numerics.Vector2(x, y), glyphColor);
        }

        return renderTarget;
    }

    /// <summary>
    /// The font family of the platform's emoji font, which <see cref="CreateEmojiPngBytesAsync"/> renders with.
    /// </summary>
    private const string EmojiFontFamily = "Segoe UI Emoji";

    /// <summary>
    /// The font size <see cref="CreateEmojiPngBytesAsync"/> measures with before scaling to fill.
    /// </summary>
    private const float EmojiMeasureFontSize = 100f;

    /// <summary>
    /// The fraction of <c>size</c> an emoji fills, leaving a small transparent border.
    /// </summary>
    private const float EmojiFillRatio = 0.9f;

    /// <summary>
    /// Renders an emoji into a transparent PNG, scaled to fill a square of <paramref name="size"/>
    /// pixels and centered by its own ink.
    /// </summary>
    /// <param name="emoji">The emoji to render.</param>
    /// <param name="size">The edge length, in pixels, of the square icon.</param>
    public async Task<MemoryStream> CreateEmojiPngBytesAsync(string emoji, float size)
    {
        try
        {
            using var renderTarget = new CanvasRenderTarget(_device, size, size, Dpi);

            using (var session = renderTarget.CreateDrawingSession())
            {
                session.Clear(Colors.Transparent);
                float fontSize;
                using (var measureLayout = CreateEmojiLayout(emoji, EmojiMeasureFontSize, size))
                {
                    Rect measureBounds = measureLayout.DrawBounds;
                    // The larger of ink width and height decides the scale, so both fit inside the
                    // fill ratio. Example: ink 80 at measure size 100 and size 64 gives 100 * 64 *
                    // 0.9 / 80 = 72.
                    double measuredInk = Math.Max(measureBounds.Width, measureBounds.Height);
                    // Whitespace or an emoji the font cannot draw has no ink, which would divide
                    // by zero; fall back to filling 90 percent by font size alone.
                    fontSize = measuredInk > 0
                        ? (float)((EmojiMeasureFontSize * size * EmojiFillRatio) / measuredInk)
                        : size * EmojiFillRatio;
                }

                // Measured again at the final size because draw bounds do not scale exactly
                // linearly, and centering must use the ink actually drawn.
                using (var layout = CreateEmojiLayout(emoji, fontSize, size))
                {
                    Rect bounds = layout.DrawBounds;
                    // Centered on DrawBounds, the painted ink, rather than on layout bounds, so
                    // emoji with uneven side bearings still sit in the middle.
                    float x = (size - (float)bounds.Width) / 2f - (float)bounds.Left;
                    float y = (size - (float)bounds.Height) / 2f - (float)bounds.Top;
                    // With color fonts enabled, color glyphs keep their own colors; white only
                    // affects glyphs drawn without color layers.
                    session.DrawTextLayout(layout, new System.Numerics.Vector2(x, y), Colors.White);
                }
            }

            var memoryStream = new MemoryStream();
            await renderTarget.SaveAsync(memoryStream.AsRandomAccessStream(), CanvasBitmapFileFormat.Png);

            return memoryStream;
        }
        catch (Exception ex)
        {
            // On failure callers get an empty stream, not an exception; check Length before using
            // it.
            log.LogWarning(ex, "Failed to render emoji as PNG");
            return new MemoryStream();
        }
    }

    /// <summary>
    /// Lays out an emoji at a given font size, without wrapping and with color fonts enabled,
    /// so its <see cref="CanvasTextLayout.DrawBounds"/> give the ink the emoji draws at that size.
    /// </summary>
    private CanvasTextLayout CreateEmojiLayout(string emoji, float fontSize, float size)
    {
        using var format = new CanvasTextFormat
        {
            FontFamily = EmojiFontFamily,
            FontSize = fontSize,
            WordWrapping = CanvasWordWrapping.NoWrap
        };

        // The layout box is the full square; with wrapping off, a wide emoji run stays on one line
        // and is only scaled, never broken.
        return new CanvasTextLayout(_device, emoji, format, size, size)
        {
            Options = CanvasDrawTextOptions.EnableColorFont
        };
    }

    public void Dispose()
    {
        // A second Dispose is a no-op, so the shared device is released exactly once.
        if (_disposed)
        {
            return;
        }
        _disposed = true;
        _device.Dispose();
    }
}
