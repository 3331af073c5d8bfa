/*
 * Backs a control bound to a ScriptAppearanceViewModel through the ViewModel property; its
 * code-behind only clamps and applies font sizes typed into a combo box.
 */
using Obvoto.Prompter.Configuration;
using Obvoto.Prompter.ViewModels.Content.Script;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using System;
using System.Linq;

namespace Obvoto.Prompter.Views.Content.Script;

/// <summary>
///     User control for script appearance settings.
/// </summary>
public sealed partial class ScriptAppearanceControl : UserControl
{
    public static readonly DependencyProperty ViewModelProperty =
    DependencyProperty.Register(nameof(ViewModel), typeof(ScriptAppearanceViewModel), typeof(ScriptAppearanceControl), new(null));

    private NumberBoxUnitFormatter PercentageFormatter { get; } = new("%");

    private NumberBoxUnitFormatter PixelFormatter { get; } = new("px");

    public ScriptAppearanceViewModel ViewModel
    {
        get => (ScriptAppearanceViewModel)GetValue(ViewModelProperty);
        set => SetValue(ViewModelProperty, value);
    }

    public ScriptAppearanceControl()
    {
        InitializeComponent();
    }

    private void ComboBox_TextSubmitted(ComboBox sender, ComboBoxTextSubmittedEventArgs args)
    {
        // A null view model and non-numeric text both go to the else branch.
        if (ViewModel is not null && int.TryParse(sender.Text, out int inputFontSize))
        {
            int minFontSize = ViewModel.FontSizes.Min();
            int maxFontSize = ViewModel.FontSizes.Max();

            // For example, with listed sizes 8 to 72, typing 100 gives 72.
            int clampedFontSize = Math.Clamp(inputFontSize, minFontSize, maxFontSize);
            var fontSizes = GlobalDefinitions.TypographyDefinitions.FontSizes;

            // This is read before the assignment below overwrites it.
            int originalFontSize = ViewModel.FontSize;
            ViewModel.FontSize = clampedFontSize;
            // Drops the previous size only when it changed and neither value is a global default,
            // so default sizes stay listed.
            if (!fontSizes.Contains(clampedFontSize) && !fontSizes.Contains(originalFontSize) && originalFontSize != clampedFontSize)
            {
                ViewModel.FontSizes.Remove(originalFontSize);
            }
        }
        else
        {
            // Resets the text to the current size, or to empty without a view model.
            sender.Text = ViewModel?.FontSize.ToString() ?? string.Empty;
        }

        // Stops the combo box from applying the typed text itself.
        args.Handled = true;
    }
}
