/*
 * Maps each sound pad color id to fixed RGB bytes and formats them as a #RRGGBB string. Any
 * unlisted id falls back to the Blue values.
 */
namespace Obvoto.WaveLink.AppLogic.Models.Soundboard;

public static class SoundPadColorPalette
{
    public static (byte R, byte G, byte B) ToRgb(SoundPadColorId color) =>
        color switch
        {
            SoundPadColorId.Red     => (239, 68, 68),
            SoundPadColorId.Orange  => (249, 115, 22),
            SoundPadColorId.Amber   => (245, 158, 11),
            SoundPadColorId.Emerald => (16, 185, 129),
            SoundPadColorId.Cyan    => (6, 182, 212),
            SoundPadColorId.Blue    => (59, 130, 246),
            SoundPadColorId.Violet  => (139, 92, 246),
            SoundPadColorId.Fuchsia => (217, 70, 239),
            _                       => (59, 130, 246)
        };

    public static string ToHexString(SoundPadColorId color)
    {
        var (r, g, b) = ToRgb(color);

        // Each byte becomes two uppercase hex digits, so Red (239, 68, 68) gives "#EF4444".
        return $"#{r:X2}{g:X2}{b:X2}";
    }
}
