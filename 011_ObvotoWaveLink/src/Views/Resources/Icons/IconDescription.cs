/*
 * Icon record holding a glyph and two colors that converts implicitly to a key-value pair keyed by
 * its own Id.
 */
namespace Obvoto.WaveLink.Views.Resources.Icons;

public record IconDescription(Guid Id, string Name, string IconGlyph, Windows.UI.Color Background, Windows.UI.Color Foreground) : IIconDescription
{
    public static implicit operator KeyValuePair<Guid, IIconDescription>(IconDescription icon)
    {
        return new(icon.Id, icon);
    }
}
