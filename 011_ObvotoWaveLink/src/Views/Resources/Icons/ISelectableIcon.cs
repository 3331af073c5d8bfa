/*
 * An icon description with id, name, glyph, and background and foreground colors. A selectable
 * variant inherits all five members and adds a settable IsSelected flag.
 */
using Windows.UI;

namespace Obvoto.WaveLink.Views.Resources.Icons;

public interface IIconDescription
{
    Guid Id { get; }
    string Name { get; }
    string IconGlyph { get; }
    Color Background { get; }
    Color Foreground { get; }
}

public interface ISelectableIcon : IIconDescription
{
    bool IsSelected { get; set; }
}
