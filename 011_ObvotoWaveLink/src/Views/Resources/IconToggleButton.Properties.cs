/*
 * Declares the icon toggle button's checked and unchecked glyphs and its icon style as dependency
 * properties, each defaulting to null. All three register the same static OnIconGlyphChanged
 * callback, so a change to any of them reaches a single handler on the class.
 */
using Microsoft.UI.Xaml;

namespace Obvoto.WaveLink.Views.Resources;

// The dependency properties named by the [DependencyProperty] attributes on the class.

partial class IconToggleButton
{
    public static readonly DependencyProperty IconGlyphCheckedProperty =
        DependencyProperty.Register(nameof(IconGlyphChecked), typeof(string), typeof(IconToggleButton), new PropertyMetadata(null, OnIconGlyphChanged));

    public string IconGlyphChecked
    {
        get => (string)GetValue(IconGlyphCheckedProperty);
        set => SetValue(IconGlyphCheckedProperty, value);
    }

    public static readonly DependencyProperty IconGlyphUncheckedProperty =
        DependencyProperty.Register(nameof(IconGlyphUnchecked), typeof(string), typeof(IconToggleButton), new PropertyMetadata(null, OnIconGlyphChanged));

    public string IconGlyphUnchecked
    {
        get => (string)GetValue(IconGlyphUncheckedProperty);
        set => SetValue(IconGlyphUncheckedProperty, value);
    }

    /// <summary>
    /// The style also registers the glyph callback, so replacing the style reaches the same handler
    /// as a glyph change.
    /// </summary>
    public static readonly DependencyProperty IconStyleProperty =
        DependencyProperty.Register(nameof(IconStyle), typeof(Style), typeof(IconToggleButton), new PropertyMetadata(null, OnIconGlyphChanged));

    public Style IconStyle
    {
        get => (Style)GetValue(IconStyleProperty);
        set => SetValue(IconStyleProperty, value);
    }
}
