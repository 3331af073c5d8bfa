using System;
using System.Linq;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Obvoto.Prompter.ViewModels.Content.Chat;

namespace Obvoto.Prompter.Views.Content.Chat;

/// <summary>
/// Provides the UI for chat appearance customization settings. This control is used to bind to a ChatAppearanceViewModel and provides controls for text, background, spacing, and margin settings. 
/// </summary>
public sealed partial class ChatAppearanceControl
{
    /// <summary>
    /// Identifies the ViewModel dependency property.
    /// </summary>
    public static readonly DependencyProperty ViewModelProperty
        = DependencyProperty.Register(nameof(ViewModel), typeof(ChatAppearanceViewModel), typeof(ChatAppearanceControl), new PropertyMetadata(default(ChatAppearanceViewModel)));

    /// <summary>
    /// Gets or sets the ViewModel for this control.
    /// </summary>
    public ChatAppearanceViewModel ViewModel
    {
        get => (ChatAppearanceViewModel)GetValue(ViewModelProperty);
        set => SetValue(ViewModelProperty, value);
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="ChatAppearanceControl"/> class.
    /// </summary>
    public ChatAppearanceControl()
    {
        this.InitializeComponent();
    }

    private void ComboBox_TextSubmitted(ComboBox sender, ComboBoxTextSubmittedEventArgs args)
    {
        if (this.ViewModel is not null && int.TryParse(sender.Text, out var value))
        {
            var minValue = this.ViewModel.FontSizes.Min();
            var maxValue = this.ViewModel.FontSizes.Max();
            // For example, typing 100 gives 72 if the largest entry is 72.
            var clampedValue = Math.Clamp(value, minValue, maxValue);

            var defaultFontSizes = Obvoto.Prompter.Configuration.GlobalDefinitions.TypographyDefinitions.FontSizes;
            // Read before the selection changes, because the two-way SelectedValue binding may
            // overwrite FontSize.
            var currentFontSize = this.ViewModel.FontSize;

            sender.SelectedItem = clampedValue;

            if (!defaultFontSizes.Contains(clampedValue))
            {
                // Counting smaller entries gives the position that keeps an ascending list sorted,
                // e.g. 13 goes into 10, 12, 14 at index 2.
                var index = this.ViewModel.FontSizes.Count(val => val < clampedValue);
                this.ViewModel.FontSizes.Insert(index, clampedValue);

                // Only one non-default size is kept in the list; the previous custom size is
                // dropped.
                if (!defaultFontSizes.Contains(currentFontSize))
                {
                    this.ViewModel.FontSizes.Remove(currentFontSize);
                }
            }

            // Set again after the list changes, since changing the items may clear the selection.
            sender.SelectedItem = clampedValue;
        }
        else
        {
            sender.Text = sender.SelectedValue.ToString();
        }

        // Stops the ComboBox from processing the submitted text itself.
        args.Handled = true;
    }
}
