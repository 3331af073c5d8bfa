/*
 * Code-behind for a settings control that exposes a bindable view model and handles a
 * language-model picker flyout. Clicking an entry selects it on the speech model, then closes the
 * flyout if the model is installed or starts its download otherwise.
 */
using CommunityToolkit.WinUI.Extensions;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Ui.Resources.Converters;
using Obvoto.Prompter.ViewModels.Content.Script.VoiceSync;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Obvoto.Prompter.Views.Content.Script.VoiceSync;

public sealed partial class VoiceSyncSettingsControl
{
    public VoiceSyncViewModel? ViewModel
    {
        get => (VoiceSyncViewModel?)GetValue(ViewModelProperty);
        set => SetValue(ViewModelProperty, value);
    }

    public static readonly DependencyProperty ViewModelProperty = DependencyProperty.Register(nameof(ViewModel), typeof(VoiceSyncViewModel), typeof(VoiceSyncSettingsControl), new PropertyMetadata(null));

    public VoiceSyncSettingsControl()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Formats the raw byte count with FileSizeConverter and inserts it into the localized
    /// update-available tooltip text.
    /// </summary>
    public static string ToUpdateAvailableText(long sizeInBytes) =>
        LocalizedString.GetFormatted("VoiceSync_Setting_UpdateAvailable_Tooltip", FileSizeConverter.Convert(sizeInBytes));

    private void LanguageFlyout_Opening(object sender, object e)
    {
        // This runs on every opening, so the list is always at least as wide as the button, even
        // after a resize.
        LanguageModelListView.MinWidth = LanguageDropDownButton.ActualWidth;
    }

    private void LanguageModelListView_ItemClick(object sender, ItemClickEventArgs e)
    {
        if (ViewModel is null)
        {
            return;
        }

        if (e.ClickedItem is not ModelEntryViewModel model)
        {
            return;
        }

        // The model is selected before the install check, so an uninstalled model is already
        // selected while its download starts.
        ViewModel.SpeechModel.SelectedModel = model;

        if (model.IsInstalled)
        {
            LanguageFlyout.Hide();
        }
        else
        {
            if (model.DownloadCommand.CanExecute(null))
            {
                // The returned task is discarded, so the handler returns without waiting for the
                // download.
                _ = model.DownloadCommand.ExecuteAsync(null);
            }
        }
    }
}
