/*
 * App bar toggle button whose Icon is replaced by a FontIcon built from one of two glyphs. This
 * happens whenever the checked state, either glyph or IconStyle changes. UpdateIcon acts only once
 * both glyphs and the style are all set, and it throws on an indeterminate state.
 */
using System;

using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

using WinRT;

namespace Obvoto.WaveLink.Views.Resources;

[DependencyProperty("IconGlyphChecked", typeof(string), DefaultValue = default(string), Callback = nameof(OnIconGlyphChanged))]
[DependencyProperty("IconGlyphUnchecked", typeof(string), DefaultValue = default(string), Callback = nameof(OnIconGlyphChanged))]
[DependencyProperty("IconStyle", typeof(Style), DefaultValue = default(Style), Callback = nameof(OnIconGlyphChanged))]
#nullable disable warnings
#pragma warning disable 108, 114
partial class IconToggleButton : AppBarToggleButton
{
    /// <summary>
    /// Initializes a new instance of the <see cref="IconToggleButton"/> class.
    /// </summary>
    public IconToggleButton()
    {
        // No update runs here, so Icon keeps its own value until a toggle or a property change
        // happens while all three icon properties are set.
        Checked += AppBarToggleButton_Checked;
        Unchecked += AppBarToggleButton_Unchecked;
    }

    private void AppBarToggleButton_Checked(object sender, RoutedEventArgs e)
    {
        UpdateIcon();
    }

    private void AppBarToggleButton_Unchecked(object sender, RoutedEventArgs e)
    {
        UpdateIcon();
    }

    private static void OnIconGlyphChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        IconToggleButton itb = (IconToggleButton)d;
        itb.UpdateIcon();
    }
        
    private void UpdateIcon()
    {
        if (IsChecked == null)
        {
            throw new InvalidOperationException("IconToggleButton: undefined checked state!");
        }

        // Partial settings leave the current Icon untouched. Unlike the text-and-icon button,
        // there is no fallback to object icons when a glyph is empty.
        if (string.IsNullOrEmpty(IconGlyphChecked) ||
            string.IsNullOrEmpty(IconGlyphUnchecked) ||
            IconStyle == null)
        {
            return;
        }

        string targetGlyph = IsChecked.GetValueOrDefault() ? IconGlyphChecked : IconGlyphUnchecked;
        // Example: IsChecked true selects IconGlyphChecked, and the new FontIcon replaces whatever
        // Icon held before.
        Icon = new FontIcon { Glyph = targetGlyph, Style = IconStyle };
    }
}
