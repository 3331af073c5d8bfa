/*
 * A WinUI user control that holds a SpeechModelViewModel in a dependency property and builds the
 * localized text of the download button from a byte size and a fetching flag.
 */
#nullable enable

using Obvoto.Prompter.ViewModels.Content.Script.VoiceSync;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Ui.Resources.Converters;

namespace Obvoto.Prompter.Views.Content.Script.VoiceSync;

public sealed partial class VoiceSyncSetupControl : UserControl
{
    /// <summary>
    /// A dependency property, so bindings and markup can set the view model; its default is null
    /// until a value is assigned.
    /// </summary>
    public static readonly DependencyProperty ViewModelProperty = DependencyProperty.Register(
        nameof(ViewModel),
        typeof(SpeechModelViewModel),
        typeof(VoiceSyncSetupControl),
        new PropertyMetadata(null));

    public SpeechModelViewModel ViewModel
    {
        get => (SpeechModelViewModel)GetValue(ViewModelProperty);
        set => SetValue(ViewModelProperty, value);
    }

    public VoiceSyncSetupControl()
    {
        InitializeComponent();
    }

    private string ToDownloadString(long sizeInBytes, bool isFetching)
    {
        // Only when fetching with a size of zero or less is the first key used; (0, true) takes
        // it, while (0, false) and (2048, true) take the file-size key, and both get the converted
        // size.
        if (isFetching && sizeInBytes <= 0)
        {
            return LocalizedString.GetFormatted("VoiceSync_Setup_Download_Button", FileSizeConverter.Convert(sizeInBytes));
        }
        return LocalizedString.GetFormatted("VoiceSync_Setup_Download_Filesize_Button", FileSizeConverter.Convert(sizeInBytes));
    }
}
