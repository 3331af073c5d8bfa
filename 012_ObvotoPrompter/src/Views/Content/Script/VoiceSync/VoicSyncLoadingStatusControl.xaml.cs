using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Obvoto.Prompter.ViewModels.Content.Script.VoiceSync;

namespace Obvoto.Prompter.Views.Content.Script.VoiceSync;

/// <summary>
/// Shown in the script mode control bar while voice sync waits for its speech model to load.
/// </summary>
public sealed partial class VoicSyncLoadingStatusControl : UserControl
{
    public static readonly DependencyProperty ViewModelProperty = DependencyProperty.Register(
        nameof(ViewModel), typeof(VoiceSyncViewModel), typeof(VoicSyncLoadingStatusControl), new PropertyMetadata(null));

    public VoicSyncLoadingStatusControl() => InitializeComponent();

    public VoiceSyncViewModel? ViewModel
    {
        get => (VoiceSyncViewModel?)GetValue(ViewModelProperty);
        set => SetValue(ViewModelProperty, value);
    }
}
