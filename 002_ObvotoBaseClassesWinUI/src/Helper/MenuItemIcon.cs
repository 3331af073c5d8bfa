namespace Obvoto.BaseClasses.WinUI.Helper;

/// <summary>
/// The icon of a menu item: a glyph of the icon font.
/// </summary>
public sealed record MenuItemIcon(string Glyph);
