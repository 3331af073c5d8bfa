/*
 * Keeps one color in step across this control's Color property, an embedded ColorButton and a hex
 * text box showing #RRGGBB. Setting Color pushes the value into the button and rewrites the text,
 * and a button change flows back into Color, which then refreshes the text. Typing is filtered
 * edit by edit and only committed on Enter or focus loss. A final text that is not a full code is
 * replaced by the current color.
 */
using System;
using System.Linq;
using Windows.UI;
using CommunityToolkit.WinUI.Helpers;
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;

namespace Obvoto.WaveLink.Views.ObvotoDevicePage;

internal sealed partial class ColorSelectionControl : UserControl
{
    public ColorSelectionControl()
    {
        InitializeComponent();

        // attach Dependency Properties
        ColorButton.RegisterPropertyChangedCallback(Views.Resources.ColorButton.ColorProperty, this.OnColorButtonColorChanged);
    }

    public static readonly DependencyProperty TitleProperty =
        DependencyProperty.Register(nameof(Title), typeof(string), typeof(ObvotoDevicePropertyBaseControl), new PropertyMetadata(string.Empty));

    public string Title
    {
        get => (string)GetValue(TitleProperty);
        set => SetValue(TitleProperty, value);
    }

    public static readonly DependencyProperty ColorProperty =
        DependencyProperty.Register(nameof(Color), typeof(Color), typeof(ColorSelectionControl), new PropertyMetadata(Microsoft.UI.Colors.Transparent, OnColorSelectionControlColorChanged));

    public Color Color
    {
        get => (Color)GetValue(ColorProperty);
        set => SetValue(ColorProperty, value);
    }

    private static void OnColorSelectionControlColorChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var colorSelectionControl = (ColorSelectionControl)d;
        var colorButton = colorSelectionControl.ColorButton;

        if (colorButton.Color != colorSelectionControl.Color)
        {
            colorButton.Color = colorSelectionControl.Color;
        }

        // Runs even when the button already matched, so the text always reflects Color.
        colorSelectionControl.UpdateHexCodeTextBox();
    }

    private void OnColorButtonColorChanged(DependencyObject sender, DependencyProperty dp)
    {
        var colorButton = (Views.Resources.ColorButton)sender;

        if (colorButton.Color != this.Color)
        {
            this.Color = colorButton.Color;
        }
    }

    private void HexCodeTextBox_BeforeTextChanging(TextBox sender, TextBoxBeforeTextChangingEventArgs args)
    {
        if (!IsValidHexCodeEdit(args.NewText))
        {
            // Cancelling rejects the keystroke or paste, and the box keeps its previous text.
            args.Cancel = true;
        }
    }

    private void HexCodeTextBox_KeyDown(object sender, KeyRoutedEventArgs e)
    {
        if (e.Key == Windows.System.VirtualKey.Enter)
        {
            this.FinishHexCodeEdit();
            // select parent
            this.ColorButton.Focus(FocusState.Keyboard);
        }
    }

    private void HexCodeTextBox_LostFocus(object sender, RoutedEventArgs e)
    {
        this.FinishHexCodeEdit();
    }

    private void FinishHexCodeEdit()
    {
        if (IsValidHexCode(this.HexCodeTextBox.Text))
        {
            // Only a full "#RRGGBB" gets here, so the parse sees exactly six hex digits.
            this.Color = CommunityToolkit.WinUI.Helpers.ColorHelper.ToColor(this.HexCodeTextBox.Text);
        }
        else
        {
            // Reverts partial or empty input, such as "#1A", to the current color.
            this.UpdateHexCodeTextBox();
        }
    }

    private void UpdateHexCodeTextBox()
    {
        var tb = this.HexCodeTextBox;
        // Alpha is dropped: A=128, R=255, G=128, B=0 gives "#FF8000".
        tb.Text = $"#{this.Color.R:X2}{this.Color.G:X2}{this.Color.B:X2}";
    }

    private static bool IsValidHexCode(string str)
    {
        return IsValidHexCodeEdit(str) && str.Length == 7;
    }

    private static bool IsValidHexCodeEdit(string str)
    {
        // Empty text is accepted so the box can be cleared mid-edit.
        if (string.IsNullOrEmpty(str)) return true;
        if (str.Length > 7) return false;

        if (str.First() == '#')
        {
            // "#1A" passes as a partial code, while "#1G" fails.
            return str.Skip(1).All(c => Uri.IsHexDigit(c));
        }

        // Text not starting with '#', such as "FF8000", is refused.
        return false;
    }

}
