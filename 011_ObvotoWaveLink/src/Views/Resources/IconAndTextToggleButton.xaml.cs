/*
 * Toggle button that shows a text and an icon picked by its checked state. Toggling and changes to
 * the text or icon properties all lead into UpdateText and UpdateIcon. These read IsChecked and
 * write TextBlock.Text and IconContainer.Content. Changing IconAlignment instead swaps the grid
 * columns of those two elements. An indeterminate (null) IsChecked makes either update method
 * throw.
 */
using System;
using System.CodeDom.Compiler;

using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Markup;
using Microsoft.UI.Xaml.Media;

using Windows.Foundation;

using WinRT;

namespace Obvoto.WaveLink.Views.Resources;
#nullable disable warnings
#pragma warning disable 108, 114

[DependencyProperty("CheckedText", typeof(string), DefaultValue = "", Callback = nameof(OnTextChanged))]
[DependencyProperty("UncheckedText", typeof(string), DefaultValue = "", Callback = nameof(OnTextChanged))]
[DependencyProperty("TextStyle", typeof(Style), DefaultValue = default(Style), Callback = null)]
[DependencyProperty("IconGlyphChecked", typeof(string), DefaultValue = default(string), Callback = nameof(OnIconOrGlyphChanged))]
[DependencyProperty("IconGlyphUnchecked", typeof(string), DefaultValue = default(string), Callback = nameof(OnIconOrGlyphChanged))]
[DependencyProperty("IconStyle", typeof(Style), DefaultValue = default(Style), Callback = nameof(OnIconOrGlyphChanged))]
[DependencyProperty("IconAlignment", typeof(HorizontalIconAlignment), DefaultValue = HorizontalIconAlignment.Left, Callback = nameof(OnIconAlignmentChanged))]
[DependencyProperty("IconChecked", typeof(object), DefaultValue = default(object), Callback = nameof(OnIconOrGlyphChanged))]
[DependencyProperty("IconUnchecked", typeof(object), DefaultValue = default(object), Callback = nameof(OnIconOrGlyphChanged))]
sealed partial class IconAndTextToggleButton : ToggleButton
{
    public IconAndTextToggleButton()
    {
        // Runs before the handlers are attached, and the update methods write to the TextBlock and
        // IconContainer elements of the loaded markup. No update is called here, so nothing shows
        // until a property callback or a toggle fires.
        InitializeComponent();
        Checked += ToggleButton_Checked;
        Unchecked += ToggleButton_Unchecked;
    }
        
    private void ToggleButton_Checked(object sender, RoutedEventArgs e)
    {
        // Text and icon are refreshed together so that, after a toggle, both reflect the new
        // state.
        UpdateText();
        UpdateIcon();
    }
    private void ToggleButton_Unchecked(object sender, RoutedEventArgs e)
    {
        UpdateText();
        UpdateIcon();
    }

    /// <summary>
    /// Shared by CheckedText and UncheckedText, so it re-reads the text for the current state
    /// rather than using e.NewValue, which may belong to the state not shown.
    /// </summary>
    private static void OnTextChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        IconAndTextToggleButton ntib = (IconAndTextToggleButton)d;
        ntib.UpdateText();
    }

    private static void OnIconOrGlyphChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        IconAndTextToggleButton ntib = (IconAndTextToggleButton)d;
        ntib.UpdateIcon();
    }

    
    private void UpdateText()
    {
        if (IsChecked != null)
        {
            TextBlock.Text = IsChecked.GetValueOrDefault() ? CheckedText : UncheckedText;
        }
        else
        {
            // A three-state button left indeterminate is rejected here instead of being mapped to
            // either text.
            throw new InvalidOperationException("IconToggleButton: undefined checked state!");
        }
    }
        
    private void UpdateIcon()
    {
        if (IsChecked == null)
        {
            throw new InvalidOperationException("IconToggleButton: undefined checked state!");
        }

        // A glyph without IconStyle is not rendered: if either glyph is set and no style is given,
        // the method returns and the previous icon content stays in place.
        if (string.IsNullOrEmpty(IconGlyphChecked) == false || string.IsNullOrEmpty(IconGlyphUnchecked) == false)
        {
            if (IconStyle == null)
            {
                    
                return;
            }
        }

        // Example: IconGlyphChecked empty, IconGlyphUnchecked set and IsChecked true gives an
        // empty targetGlyph, so the else branch shows the IconChecked object instead of a glyph.
        string targetGlyph = IsChecked.GetValueOrDefault() ? IconGlyphChecked : IconGlyphUnchecked;
        if (string.IsNullOrEmpty(targetGlyph) == false)
        {
            // A new FontIcon is created on every update rather than changing the glyph of the
            // existing one.
            FontIcon fiIcon = new FontIcon { Glyph = targetGlyph, Style = IconStyle};
            this.IconContainer.Content = fiIcon;
        }
        else
        {
            this.IconContainer.Content = IsChecked.GetValueOrDefault() ? IconChecked : IconUnchecked;
        }
    }

    private static void OnIconAlignmentChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        IconAndTextToggleButton ntib = (IconAndTextToggleButton)d;
        // Example: Left puts the icon in column 0 and the text in column 1, and any other value
        // swaps them to columns 1 and 0.
        HorizontalIconAlignment alignment = (HorizontalIconAlignment)e.NewValue;

        // Move icon and text to the grid columns for the new alignment.
        Grid.SetColumn(ntib.IconContainer, alignment != HorizontalIconAlignment.Left ? 1 : 0);
        Grid.SetColumn(ntib.TextBlock, alignment == HorizontalIconAlignment.Left ? 1 : 0);
    }
}
