/*
 * Shows chat appearance settings bound to a ChatAppearanceViewModel and handles sizes typed into a
 * font size combo box. Submitted text is parsed as an integer and clamped to the range of the view
 * model's FontSizes list. A value that is not one of the basic sizes is inserted in ascending
 * position, and the previously selected size is removed if it was also non-basic. Text that does
 * not parse, or a missing view model, restores the combo box text from its current selection.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Obvoto.Prompter.Views.Content.Chat
{
    /// <summary>
    /// ChatAppearanceControl.
    /// </summary>
    public sealed partial class ChatAppearanceControl : global::Microsoft.UI.Xaml.Controls.UserControl
    {

        #region Properties
        /// <summary>
        /// The identifier for the <see cref="ViewModel"/> dependency property.
        /// </summary>
        public static readonly global::Microsoft.UI.Xaml.DependencyProperty ViewModelProperty =
            global::Microsoft.UI.Xaml.DependencyProperty.Register(
                "ViewModel",
                typeof(global::Obvoto.Prompter.ViewModels.Content.Chat.ChatAppearanceViewModel),
                typeof(ChatAppearanceControl),
                new global::Microsoft.UI.Xaml.PropertyMetadata(default(global::Obvoto.Prompter.ViewModels.Content.Chat.ChatAppearanceViewModel))
            );


        public global::Obvoto.Prompter.ViewModels.Content.Chat.ChatAppearanceViewModel ViewModel
        {
        get
        {
            return (global::Obvoto.Prompter.ViewModels.Content.Chat.ChatAppearanceViewModel)GetValue(ViewModelProperty);
        }
        set
        {
            SetValue(ViewModelProperty, value);
        }
        }

        #endregion


        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="ChatAppearanceControl"/> class.
        /// </summary>
        public ChatAppearanceControl()
        {
            InitializeComponent();
        }
        #endregion




        #region Methods

        /// <summary>
        /// Runs when the user commits typed text in the font size combo box.
        /// </summary>
        private void ComboBox_TextSubmitted(Microsoft.UI.Xaml.Controls.ComboBox sender, Microsoft.UI.Xaml.Controls.ComboBoxTextSubmittedEventArgs args)
        {
            if (ViewModel != null && int.TryParse(sender.Text, out int value))
            {
                // FontSizes must hold at least one entry, since Min and Max throw on an empty
                // sequence.
                int min = ViewModel.FontSizes.Min();
                int max = ViewModel.FontSizes.Max();

                // With sizes from 8 to 72, typing 100 gives 72 and typing 3 gives 8.
                int clampedValue = Math.Clamp(value, min, max);

                IList<int> basicFontSizes = new List<int>(Obvoto.Prompter.Configuration.GlobalDefinitions.TypographyDefinitions.FontSizes);
                // Read before FontSizes is edited so that a non-basic previous size can be removed
                // afterwards.
                int selectedFontSize = ViewModel.FontSize;
                sender.SelectedItem = clampedValue;

                if (!basicFontSizes.Contains(clampedValue))
                {
                    // Counting smaller entries gives the sorted position: in 8, 10, 12, the value
                    // 11 counts 2 and goes between 10 and 12.
                    int insertIndex = ViewModel.FontSizes.Count(val => val < clampedValue);
                    ViewModel.FontSizes.Insert(insertIndex, clampedValue);

                    if (!basicFontSizes.Contains(selectedFontSize))
                    {
                        ViewModel.FontSizes.Remove(selectedFontSize);
                    }
                }

                // Selects the value again after FontSizes has changed, so the combo box shows the
                // new entry.
                sender.SelectedItem = clampedValue;
            }
            else
            {
                sender.Text = sender.SelectedValue.ToString();
            }

            // Marks the text as handled so the combo box does not apply its own handling of the
            // submitted text.
            args.Handled = true;
        }

        #endregion
    }
}
