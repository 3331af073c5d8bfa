using System;
using Windows.UI;
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;

namespace Obvoto.WaveLink.Views.Resources;

/// <summary>
/// Button whose background is Color, with lighter and darker shades for hover and press, and a
/// flyout holding a picker plus red, green, blue and hex text inputs that all edit the same Color.
/// </summary>
internal class ColorButton : Button
{
    public static readonly DependencyProperty ColorProperty =
        DependencyProperty.Register(
            nameof(Color),
            typeof(Color),
            typeof(ColorButton),
            new PropertyMetadata(Microsoft.UI.Colors.Transparent, OnColorChanged));

    /// <summary>
    /// ColorRgbScalingFactor defines the percentage that the needed color is being scaled up or down. This is so that the hover and pressed are brighter and darker shades of the main color
    /// </summary>
    private static readonly double ColorRgbScalingFactor = 0.25;

    private readonly ColorPicker _colorPicker;
    private readonly TextBox _redTextBox;
    private readonly TextBox _greenTextBox;
    private readonly TextBox _blueTextBox;
    private readonly TextBox _hexTextBox;

    /// <summary>
    /// One-shot guard consumed by the next picker ColorChanged; see the handler in the constructor.
    /// </summary>
    private bool _isSyncingPickerFromColor;
    /// <summary>
    /// True while UpdateChannelTextBoxes rewrites the boxes, so commits triggered in that window
    /// are ignored rather than re-parsing half-updated text.
    /// </summary>
    private bool _isUpdatingChannelTextBoxes;

    public ColorButton()
    {
        // The picker's own channel and hex inputs are hidden because this control supplies its own
        // text boxes next to it.
        _colorPicker = new ColorPicker
        {
            IsColorChannelTextInputVisible = false,
            IsHexInputVisible = false,
            IsMoreButtonVisible = false
        };

        _redTextBox = CreateChannelTextBox();
        _greenTextBox = CreateChannelTextBox();
        _blueTextBox = CreateChannelTextBox();
        _hexTextBox = CreateHexTextBox();

        var textGrid = new Grid
        {
            Margin = new Thickness(0, 8, 0, 0),
            RowSpacing = 8,
            ColumnSpacing = 8
        };

        textGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        textGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        // Star column pushes the hex box in the last column to the right edge, away from the
        // channel boxes and labels.
        textGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        textGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

        for (var i = 0; i < 3; i++)
        {
            textGrid.RowDefinitions.Add(new RowDefinition());
        }

        Grid.SetRow(_hexTextBox, 0);
        Grid.SetColumn(_hexTextBox, 3);
        textGrid.Children.Add(_hexTextBox);

        AddChannelRow(textGrid, _redTextBox, Obvoto.BaseClasses.WinUI.Localization.LocalizedString.Get("ColorButton_Red"), 0);
        AddChannelRow(textGrid, _greenTextBox, Obvoto.BaseClasses.WinUI.Localization.LocalizedString.Get("ColorButton_Green"), 1);
        AddChannelRow(textGrid, _blueTextBox, Obvoto.BaseClasses.WinUI.Localization.LocalizedString.Get("ColorButton_Blue"), 2);

        var panel = new StackPanel
        {
            Orientation = Orientation.Horizontal
        };
        panel.Children.Add(_colorPicker);
        panel.Children.Add(textGrid);

        var confirmButton = new Button
        {
            Content = Obvoto.BaseClasses.WinUI.Localization.LocalizedString.Get("Common_OK"),
            HorizontalAlignment = HorizontalAlignment.Right,
            Margin = new Thickness(0, 8, 0, 0),
            Style = (Style)Application.Current.Resources["ButtonStandardMStyle"]
        };
        confirmButton.Click += (_, _) => Flyout.Hide();
        panel.Children.Add(confirmButton);

        Flyout = new Flyout
        {
            Content = panel,
            ShouldConstrainToRootBounds = false
        };

        _colorPicker.ColorChanged += (_, _) =>
        {
            // Set by UpdateUI just before it writes the picker, so the echo of that write is
            // dropped once instead of being written back into Color.
            if (_isSyncingPickerFromColor)
            {
                // Cleared here because the picker raises one ColorChanged per programmatic write;
                // UpdateUI only sets the flag when the colours differ, so an event is expected.
                _isSyncingPickerFromColor = false;
                return;
            }

            Color = _colorPicker.Color;
        };

        // Fills the boxes with the default Transparent value, since OnColorChanged does not run
        // until Color is first set.
        UpdateChannelTextBoxes();
    }

    private static void AddChannelRow(Grid grid, TextBox textBox, string label, int row)
    {
        Grid.SetRow(textBox, row);
        Grid.SetColumn(textBox, 0);
        grid.Children.Add(textBox);

        var labelTextBlock = new TextBlock
        {
            Text = label,
            VerticalAlignment = VerticalAlignment.Center,
            Style = (Style)Application.Current.Resources["typography-body-m"]
        };
        Grid.SetRow(labelTextBlock, row);
        Grid.SetColumn(labelTextBlock, 1);
        grid.Children.Add(labelTextBlock);
        Microsoft.UI.Xaml.Automation.AutomationProperties.SetName(textBox, label);
    }

    private TextBox CreateChannelTextBox()
    {
        var textBox = new TextBox
        {
            Width = 120,
            MaxLength = 3,
            Style = (Style)Application.Current.Resources["TextFieldStyle"]
        };

        textBox.BeforeTextChanging += ChannelTextBox_BeforeTextChanging;
        textBox.KeyDown += ChannelTextBox_KeyDown;
        // Leaving the box commits the edit, so a value typed without pressing Enter is still
        // applied.
        textBox.LostFocus += (_, _) => CommitChannelEdit();

        return textBox;
    }

    private TextBox CreateHexTextBox()
    {
        var textBox = new TextBox
        {
            Width = 120,
            MaxLength = 7,
            Style = (Style)Application.Current.Resources["TextFieldStyle"]
        };
        Microsoft.UI.Xaml.Automation.AutomationProperties.SetName(
            textBox,
            Obvoto.BaseClasses.WinUI.Localization.LocalizedString.Get("ColorButton_Hex"));

        textBox.BeforeTextChanging += HexTextBox_BeforeTextChanging;
        textBox.KeyDown += HexTextBox_KeyDown;
        textBox.LostFocus += (_, _) => CommitHexEdit();

        return textBox;
    }

    private void ChannelTextBox_BeforeTextChanging(TextBox sender, TextBoxBeforeTextChangingEventArgs args)
    {
        if (!Obvoto.WaveLink.Helpers.ColorChannelEditHelper.IsValidChannelEdit(args.NewText))
        {
            args.Cancel = true;
        }
    }

    private void ChannelTextBox_KeyDown(object sender, Microsoft.UI.Xaml.Input.KeyRoutedEventArgs e)
    {
        if (e.Key == Windows.System.VirtualKey.Enter)
        {
            CommitChannelEdit();
            // Moves focus off the text box after Enter; the LostFocus that follows commits again,
            // with the same text.
            this.Focus(Microsoft.UI.Xaml.FocusState.Programmatic);
        }
    }

    private void HexTextBox_BeforeTextChanging(TextBox sender, TextBoxBeforeTextChangingEventArgs args)
    {
        if (!Obvoto.WaveLink.Helpers.ColorChannelEditHelper.IsValidHexCodeEdit(args.NewText))
        {
            args.Cancel = true;
        }
    }

    private void HexTextBox_KeyDown(object sender, Microsoft.UI.Xaml.Input.KeyRoutedEventArgs e)
    {
        if (e.Key == Windows.System.VirtualKey.Enter)
        {
            CommitHexEdit();
            this.Focus(Microsoft.UI.Xaml.FocusState.Programmatic);
        }
    }

    private void CommitChannelEdit()
    {
        // Setting Text during an update can raise focus or text events; committing then would read
        // a mix of old and new channel values.
        if (_isUpdatingChannelTextBoxes)
        {
            return;
        }

        // Alpha is taken from the current Color because the inputs only cover RGB; alpha is kept
        // across edits.
        if (Obvoto.WaveLink.Helpers.ColorChannelEditHelper.TryParseChannelColor(_redTextBox.Text, _greenTextBox.Text, _blueTextBox.Text, Color.A, out var color))
        {
            Color = color;
        }
        else
        {
            // On a failed parse the boxes are rewritten from Color, so invalid text never stays
            // shown.
            UpdateChannelTextBoxes();
        }
    }

    private void CommitHexEdit()
    {
        if (_isUpdatingChannelTextBoxes)
        {
            return;
        }

        // Same as the channel commit: alpha from the current Color, and rejected text is replaced
        // with the current value.
        if (Obvoto.WaveLink.Helpers.ColorChannelEditHelper.TryParseHexColor(_hexTextBox.Text, Color.A, out var color))
        {
            Color = color;
        }
        else
        {
            UpdateChannelTextBoxes();
        }
    }

    private void UpdateChannelTextBoxes()
    {
        _isUpdatingChannelTextBoxes = true;
        _redTextBox.Text = Color.R.ToString();
        _greenTextBox.Text = Color.G.ToString();
        _blueTextBox.Text = Color.B.ToString();
        // Hex shows RGB only, as #RRGGBB, matching the seven-character limit of the hex box.
        _hexTextBox.Text = $"#{Color.R:X2}{Color.G:X2}{Color.B:X2}";
        _isUpdatingChannelTextBoxes = false;
    }

    public Color Color
    {
        get => (Color)GetValue(ColorProperty);
        set => SetValue(ColorProperty, value);
    }

    private static void OnColorChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is ColorButton thisControl)
        {
            thisControl.UpdateUI();
        }
    }

    private void UpdateUI()
    {
        // Fresh brushes and a new resource dictionary are made on every change, so the hover and
        // pressed shades always follow the current Color.
        Background = new SolidColorBrush(Color);

        var colorResources = new ResourceDictionary();
        colorResources["ButtonBackgroundPointerOver"] = new SolidColorBrush(MakeLighter(Color)); // Hover
        colorResources["ButtonBackgroundPressed"] = new SolidColorBrush(MakeDarker(Color)); // Pressed

        SetValue(Obvoto.BaseClasses.WinUI.Ui.Resources.ResourcesServices.ResourcesProperty, colorResources);

        // Writing the picker only when it differs avoids setting the echo flag for an event that
        // would never come and so swallowing the next real user change.
        if (_colorPicker.Color != Color)
        {
            _isSyncingPickerFromColor = true;
            _colorPicker.Color = Color;
        }

        UpdateChannelTextBoxes();
    }

    /// <summary>
    /// Makes the given <paramref name="color"/> darker
    /// </summary>
    /// <param name="color">The color to make darker</param>
    /// <returns>The modified (darker) color</returns>
    private static Color MakeDarker(Color color)
    {
        // With factor 0.25 a channel of 200 becomes 150.
        return ScaleColorRgbValues(color, -1 * ColorRgbScalingFactor);
    }

    /// <summary>
    /// Makes the given <paramref name="color"/> lighter
    /// </summary>
    /// <param name="color">The color to make lighter</param>
    /// <returns>The modified (lighter) color</returns>
    private static Color MakeLighter(Color color)
    {
        // With factor 0.25 a channel of 200 becomes 250, and 240 is capped at 255.
        return ScaleColorRgbValues(color, ColorRgbScalingFactor);
    }

    /// <summary>
    /// Method returns a color based on the <paramref name="color"/> with its RGB-values multiplied by a <paramref name="factor"/>
    /// </summary>
    /// <param name="color">The color to use</param>
    /// <param name="factor">The factor to multiply the RGB values with (needs to be between -1 and 1)</param>
    /// <returns>A color based on the <paramref name="color"/> with its RGB-values multiplied by a <paramref name="factor"/></returns>
    private static Color ScaleColorRgbValues(Color color, double factor)
    {
        CheckAbsoluteValueIsMaximumOne(factor);

        var r = ScaleColorRgbValue(color.R, factor);
        var g = ScaleColorRgbValue(color.G, factor);
        var b = ScaleColorRgbValue(color.B, factor);

        return Windows.UI.Color.FromArgb(color.A, r, g, b);
    }

    /// <summary>
    /// Modifies a given RGB value (UInt8) with a given scale factor
    /// </summary>
    /// <param name="colorRgbValue">The original RGB color to modify (e.g. 236, 1, 126)</param>
    /// <param name="factor">The percentage that the RGB-Value should be modified by (needs to be between -1 and 1), e.g 0.2 to increase the value by 20%</param>
    /// <returns>The modified RGB value</returns>
    private static byte ScaleColorRgbValue(byte colorRgbValue, double factor)
    {
        CheckAbsoluteValueIsMaximumOne(factor);

        // Multiplying means 0 stays 0 for any factor, which is why black is handled separately
        // below.
        var scaledColorRgbValue = Convert.ToDouble(colorRgbValue) * (1.0 + factor);

        // Limit to max Uint8 value (255)
        var limitedScaledColorRgbValue = (byte)Math.Min(255, scaledColorRgbValue);

        // Any change from scaling is final; the later branches only deal with values scaling left
        // unchanged.
        if (limitedScaledColorRgbValue != colorRgbValue)
        {
            return limitedScaledColorRgbValue;
        }

        // Unchanged value that is not a black channel being lightened
        if (limitedScaledColorRgbValue != 0 || !(factor > 0))
        {
            return colorRgbValue;
        }

        // Edge case for black colors and positive factor
        var blackColorRgbValue = Convert.ToDouble(byte.MaxValue) * factor;

        // A black channel being lightened is set to a share of 255 instead; with factor 0.25 that
        // is 63 after truncation.
        return (byte)blackColorRgbValue;
    }

    /// <summary>
    /// Checks that the inputted value is between -1 and 1 and throws an ArgumentException if it is not
    /// </summary>
    /// <param name="value">The value to check</param>
    /// <exception cref="ArgumentException"></exception>
    private static void CheckAbsoluteValueIsMaximumOne(double value)
    {
        // Values outside -1..1 would make 1 + factor negative or more than double the channel, so
        // they are rejected.
        if (Math.Abs(value) > 1)
        {
            throw new ArgumentException();
        }
    }
}
