/*
 * A Button that shows an icon glyph and a caption, each with its own style, through dependency
 * properties. Its Icon and TextBlock parts come from the markup loaded by InitializeComponent.
 * IconAlignment swaps the grid columns of these two parts so the icon sits before or after the
 * text. IsCompact hides the text and leaves only the icon.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;

namespace Obvoto.WaveLink.Views.Resources;

internal sealed partial class IconAndTextButton : Button
{
    public static readonly DependencyProperty TextProperty = DependencyProperty.Register(
        nameof(Text),
        typeof(string),
        typeof(IconAndTextButton),
        new PropertyMetadata(string.Empty));

    public static readonly DependencyProperty GlyphProperty = DependencyProperty.Register(
        nameof(Glyph),
        typeof(string),
        typeof(IconAndTextButton),
        new PropertyMetadata(string.Empty));

    public static readonly DependencyProperty TextStyleProperty = DependencyProperty.Register(
        nameof(TextStyle),
        typeof(Style),
        typeof(IconAndTextButton),
        new PropertyMetadata(null));

    public static readonly DependencyProperty IconStyleProperty = DependencyProperty.Register(
        nameof(IconStyle),
        typeof(Style),
        typeof(IconAndTextButton),
        new PropertyMetadata(null));

    /// <summary>
    /// The change callback runs only when the value changes, not for the default Left, so this code
    /// does not set the initial column placement.
    /// </summary>
    public static readonly DependencyProperty IconAlignmentProperty = DependencyProperty.Register(
        nameof(IconAlignment),
        typeof(HorizontalIconAlignment),
        typeof(IconAndTextButton),
        new PropertyMetadata(HorizontalIconAlignment.Left, OnIconAlignmentChanged));

    public IconAndTextButton()
    {
        // Loads the markup that supplies the Icon and TextBlock parts used by IsCompact and
        // OnIconAlignmentChanged. Touching those properties before this call fails.
        InitializeComponent();
    }

    public string Text
    {
        get => (string)GetValue(TextProperty);
        set => SetValue(TextProperty, value);
    }

    public string Glyph
    {
        get => (string)GetValue(GlyphProperty);
        set => SetValue(GlyphProperty, value);
    }

    public Style TextStyle
    {
        get => (Style)GetValue(TextStyleProperty);
        set => SetValue(TextStyleProperty, value);
    }

    public Style IconStyle
    {
        get => (Style)GetValue(IconStyleProperty);
        set => SetValue(IconStyleProperty, value);
    }

    public HorizontalIconAlignment IconAlignment
    {
        get => (HorizontalIconAlignment)GetValue(IconAlignmentProperty);
        set => SetValue(IconAlignmentProperty, value);
    }

    /// <summary>
    /// A compact button shows its icon alone.
    /// </summary>
    public bool IsCompact
    {
        // Not a dependency property: the state exists only as the text block's visibility, so it
        // cannot be bound or styled. Setting it to false shows the text again.
        get => TextBlock.Visibility == Visibility.Collapsed;
        set => TextBlock.Visibility = value ? Visibility.Collapsed : Visibility.Visible;
    }

    private static void OnIconAlignmentChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var control = (IconAndTextButton)d;
        var alignment = (HorizontalIconAlignment)e.NewValue;

        // Left puts the icon in column 0 and the text in column 1. Any other value reverses them,
        // giving icon 1 and text 0.
        Grid.SetColumn(control.Icon, alignment == HorizontalIconAlignment.Left ? 0 : 1);
        Grid.SetColumn(control.TextBlock, alignment == HorizontalIconAlignment.Left ? 1 : 0);
    }
}
