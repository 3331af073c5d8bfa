/*
 * Builds the item visuals for the OBS restore-step and difference lists as stack panels of text
 * blocks. Restore items subscribe to the operation's property changes, so their label and error
 * text follow later updates. Difference rows are filled once from the row. Both still return the
 * full layout, with blank text, when given null.
 */
namespace Obvoto.WaveLink.Views.Settings;


using Obvoto.BaseClasses.WinUI.Ui.Resources.Converters;
using Obvoto.WaveLink.Models.Obs;
using Microsoft.UI.Xaml.Controls;

public sealed partial class ObsSettingsView : Page
{
    // Item layout for a restore step: its label and, when present, its error message.
    private static StackPanel CreateRestoreOperationItem(RestoreOperation operation)
    {
        var panel = new StackPanel();
        var labelTextBlock = new TextBlock();
        var errorMessageTextBlock = new TextBlock();
        panel.Children.Add(labelTextBlock);
        panel.Children.Add(errorMessageTextBlock);

        // The null check comes after the children are added, so a null operation still gets the
        // two-block layout.
        if (operation == null)
        {
            return panel;
        }

        void UpdateLabel()
        {
            labelTextBlock.Text = operation.Label ?? string.Empty;
        }

        void UpdateErrorMessage()
        {
            // Visibility is recomputed only for a non-null message. A null message leaves the
            // visibility as it was and only blanks the text.
            if (operation.ErrorMessage != null)
            {
                errorMessageTextBlock.Visibility = NullOrEmptyToCollapsedConverter.Convert(operation.ErrorMessage);
            }
            errorMessageTextBlock.Text = operation.ErrorMessage ?? string.Empty;
        }

        UpdateLabel();
        UpdateErrorMessage();

        // The lambda keeps the text blocks reachable from the operation, and it is not detached
        // anywhere here.
        operation.PropertyChanged += (sender, e) =>
        {
            // By the INotifyPropertyChanged convention, a null or empty name means every property
            // may have changed, so both parts refresh.
            if (string.IsNullOrEmpty(e.PropertyName))
            {
                UpdateLabel();
                UpdateErrorMessage();
                return;
            }

            switch (e.PropertyName)
            {
                case nameof(RestoreOperation.Label):
                    UpdateLabel();
                    break;
                case nameof(RestoreOperation.ErrorMessage):
                    UpdateErrorMessage();
                    break;
            }
        };

        return panel;
    }

    // Item layout for a difference row: label, backup value and, where shown, the current value.
    private static StackPanel CreateDiffRowItem(DiffRow row, bool showCurrentlyText)
    {
        var panel = new StackPanel();
        var labelTextBlock = new TextBlock();
        var backupTextBlock = new TextBlock();
        panel.Children.Add(labelTextBlock);
        panel.Children.Add(backupTextBlock);

        // This stays null when the current value is hidden, so the panel holds only two children
        // and the text assignment below is skipped.
        TextBlock currentlyTextBlock = null;
        if (showCurrentlyText)
        {
            currentlyTextBlock = new TextBlock();
            panel.Children.Add(currentlyTextBlock);
        }

        // The values are copied once. Later changes to the row do not reach the panel.
        if (row != null)
        {
            labelTextBlock.Text = row.Label ?? string.Empty;
            backupTextBlock.Text = row.Backup ?? string.Empty;
            if (currentlyTextBlock != null)
            {
                currentlyTextBlock.Text = row.CurrentlyText ?? string.Empty;
            }
        }

        return panel;
    }
}
