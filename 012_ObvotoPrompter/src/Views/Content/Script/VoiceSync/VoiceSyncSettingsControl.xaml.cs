namespace Obvoto.Prompter.Views.Content.Script.VoiceSync;

using System.Diagnostics.CodeAnalysis;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Ui.Resources.Converters;
using Obvoto.Prompter.ViewModels.Content.Script.VoiceSync;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

/// <summary>
/// A view that allows adjusting the VoiceSync microphone input sensitivity, live microphone level, and speech language model.
/// </summary>
[SuppressMessage("StyleCop.CSharp.LayoutRules", "SA1502:Element should not be on a single line", Justification = "Needed for Binding Generator codegen")]
public sealed partial class VoiceSyncSettingsControl
{
    /// <summary>
    /// Synchronizes the microphone level subscription with the <see cref="ViewModel"/> property.
    /// </summary>
    private readonly MicrophoneLevelRegistration _microphoneLevelRegistration;

    /// <summary>
    /// Dependency property for <see cref="ViewModel"/>.
    /// </summary>
    public static readonly DependencyProperty ViewModelProperty = DependencyProperty.Register(nameof(ViewModel), typeof(VoiceSyncViewModel), typeof(VoiceSyncSettingsControl), new PropertyMetadata(null, OnViewModelChanged));

    /// <summary>
    /// Gets or sets the presented <see cref="VoiceSyncViewModel"/>.
    /// </summary>
    public VoiceSyncViewModel ViewModel
    {
        get => (VoiceSyncViewModel)this.GetValue(ViewModelProperty);
        set => this.SetValue(ViewModelProperty, value);
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="VoiceSyncSettingsControl"/> class.
    /// </summary>
    public VoiceSyncSettingsControl()
    {
        InitializeComponent();
        // Create the registration before ViewModel can change, because OnViewModelChanged writes
        // to it without a null check.
        _microphoneLevelRegistration = new MicrophoneLevelRegistration(this);
    }

    /// <summary>
    /// A null or non-VoiceSyncViewModel value sets MicrophoneLevel to null, so the previous view
    /// model's level is dropped when the view model is replaced or cleared.
    /// </summary>
    private static void OnViewModelChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        => ((VoiceSyncSettingsControl)d)._microphoneLevelRegistration.MicrophoneLevel = (e.NewValue as VoiceSyncViewModel)?.MicrophoneLevel;

    /// <summary>
    /// Determines the visibility of the microphone level hint, which is hidden while the microphone is muted or receives no input.
    /// </summary>
    private Visibility ShowLevelHint(bool isMuted, bool hasNoInput)
        => isMuted || hasNoInput
            ? Visibility.Collapsed
            : Visibility.Visible;

    /// <summary>
    /// Determines the visibility of the "not getting any sound" hint.
    /// </summary>
    private Visibility ShowNoSound(bool isMuted, bool hasNoInput)
        => !isMuted && hasNoInput
            ? Visibility.Visible
            : Visibility.Collapsed;

    /// <summary>
    /// Converts an update's total size to a human-readable download button tooltip text.
    /// </summary>
    /// <param name="sizeInBytes">The update's total size in bytes.</param>
    /// <returns>A text that may appear as a tooltip for the update download button tooltip.</returns>
    public static string ToUpdateAvailableText(long sizeInBytes)
        => LocalizedString.GetFormatted("VoiceSync_Setting_UpdateAvailable_Tooltip", FileSizeConverter.Convert(sizeInBytes));

    /// <summary>
    /// Converts the selected language to a human-readable unload button text.
    /// </summary>
    /// <param name="languageName">The selected language's name.</param>
    /// <returns>A text that appears on the unload button.</returns>
    public static string ToUnloadModelText(string? languageName)
        => !string.IsNullOrEmpty(languageName)
            ? LocalizedString.GetFormatted("VoiceSync_UnloadModel_Language", languageName)
            : LocalizedString.Get("VoiceSync_UnloadModel");

    /// <summary>
    /// Makes downloaded models consume the dropdown buttons width.
    /// </summary>
    private void LanguageFlyout_Opening(object sender, object e)
        => this.LanguageModelListView.MinWidth = this.LanguageDropDownButton.ActualWidth;

    /// <summary>
    /// Handles item clicking in <see cref="LanguageModelListView"/>.
    /// </summary>
    private void LanguageModelListView_ItemClick(object sender, ItemClickEventArgs e)
    {
        // Clicks can arrive before a view model is assigned; they are ignored.
        if (this.ViewModel is null)
        {
            return;
        }

        if (e.ClickedItem is not ModelEntryViewModel model)
        {
            return;
        }

        // Select first, so the button shows the clicked model even while it is still downloading.
        this.ViewModel.SpeechModel.SelectedModel = model;

        // Only an installed model closes the flyout. Otherwise the flyout stays open, so the
        // download progress and cancel button stay visible.
        if (model.IsInstalled)
        {
            this.LanguageFlyout.Hide();
        }
        else if (model.DownloadCommand.CanExecute(null))
        {
            // Not awaited, so the handler returns at once while the list shows progress. If the
            // command cannot run, the click only changes the selection.
            model.DownloadCommand.ExecuteAsync(null);
        }
    }
}
