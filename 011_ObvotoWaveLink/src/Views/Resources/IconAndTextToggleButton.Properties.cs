/*
 * Declares the toggle button's dependency properties: its texts for the checked and unchecked
 * states, its text and icon styles, its glyphs or icon objects for each state, and the icon's
 * horizontal alignment. Each registration except TextStyle names one of three static change
 * callbacks on the class. The wrapper properties only get and set the stored values, so any
 * reaction to a change depends on those callbacks.
 */
using Microsoft.UI.Xaml;

namespace Obvoto.WaveLink.Views.Resources;

// The dependency properties named by the [DependencyProperty] attributes on the class.

partial class IconAndTextToggleButton
{
    /// <summary>
    /// Defaults to an empty string rather than null, so reading CheckedText yields a string even
    /// when nothing was set.
    /// </summary>
    public static readonly DependencyProperty CheckedTextProperty =
        DependencyProperty.Register(nameof(CheckedText), typeof(string), typeof(IconAndTextToggleButton), new PropertyMetadata("", OnTextChanged));

    public string CheckedText
    {
        get => (string)GetValue(CheckedTextProperty);
        set => SetValue(CheckedTextProperty, value);
    }

    /// <summary>
    /// Shares OnTextChanged with CheckedText, so a change to either text reaches the same callback.
    /// </summary>
    public static readonly DependencyProperty UncheckedTextProperty =
        DependencyProperty.Register(nameof(UncheckedText), typeof(string), typeof(IconAndTextToggleButton), new PropertyMetadata("", OnTextChanged));

    public string UncheckedText
    {
        get => (string)GetValue(UncheckedTextProperty);
        set => SetValue(UncheckedTextProperty, value);
    }

    /// <summary>
    /// Registered with no change callback, so a new style is stored but no method of this class is
    /// called for the change.
    /// </summary>
    public static readonly DependencyProperty TextStyleProperty =
        DependencyProperty.Register(nameof(TextStyle), typeof(Style), typeof(IconAndTextToggleButton), new PropertyMetadata(null));

    public Style TextStyle
    {
        get => (Style)GetValue(TextStyleProperty);
        set => SetValue(TextStyleProperty, value);
    }

    /// <summary>
    /// The glyph, icon-style and icon-object properties all register OnIconOrGlyphChanged, so a
    /// change to any one of them leads to that single handler.
    /// </summary>
    public static readonly DependencyProperty IconGlyphCheckedProperty =
        DependencyProperty.Register(nameof(IconGlyphChecked), typeof(string), typeof(IconAndTextToggleButton), new PropertyMetadata(null, OnIconOrGlyphChanged));

    public string IconGlyphChecked
    {
        get => (string)GetValue(IconGlyphCheckedProperty);
        set => SetValue(IconGlyphCheckedProperty, value);
    }

    public static readonly DependencyProperty IconGlyphUncheckedProperty =
        DependencyProperty.Register(nameof(IconGlyphUnchecked), typeof(string), typeof(IconAndTextToggleButton), new PropertyMetadata(null, OnIconOrGlyphChanged));

    public string IconGlyphUnchecked
    {
        get => (string)GetValue(IconGlyphUncheckedProperty);
        set => SetValue(IconGlyphUncheckedProperty, value);
    }

    public static readonly DependencyProperty IconStyleProperty =
        DependencyProperty.Register(nameof(IconStyle), typeof(Style), typeof(IconAndTextToggleButton), new PropertyMetadata(null, OnIconOrGlyphChanged));

    public Style IconStyle
    {
        get => (Style)GetValue(IconStyleProperty);
        set => SetValue(IconStyleProperty, value);
    }

    /// <summary>
    /// Defaults to Left, and changes go to their own callback rather than to the one shared by the
    /// icon content properties.
    /// </summary>
    public static readonly DependencyProperty IconAlignmentProperty =
        DependencyProperty.Register(nameof(IconAlignment), typeof(HorizontalIconAlignment), typeof(IconAndTextToggleButton), new PropertyMetadata(HorizontalIconAlignment.Left, OnIconAlignmentChanged));

    public HorizontalIconAlignment IconAlignment
    {
        get => (HorizontalIconAlignment)GetValue(IconAlignmentProperty);
        set => SetValue(IconAlignmentProperty, value);
    }

    /// <summary>
    /// Typed as object so that any content can be stored; like IconUnchecked and the glyphs, it
    /// defaults to null.
    /// </summary>
    public static readonly DependencyProperty IconCheckedProperty =
        DependencyProperty.Register(nameof(IconChecked), typeof(object), typeof(IconAndTextToggleButton), new PropertyMetadata(null, OnIconOrGlyphChanged));

    public object IconChecked
    {
        get => GetValue(IconCheckedProperty);
        set => SetValue(IconCheckedProperty, value);
    }

    public static readonly DependencyProperty IconUncheckedProperty =
        DependencyProperty.Register(nameof(IconUnchecked), typeof(object), typeof(IconAndTextToggleButton), new PropertyMetadata(null, OnIconOrGlyphChanged));

    public object IconUnchecked
    {
        get => GetValue(IconUncheckedProperty);
        set => SetValue(IconUncheckedProperty, value);
    }
}
