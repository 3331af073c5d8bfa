using Obvoto.Prompter.ViewModels.Content.Script.VoiceSync;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Obvoto.Prompter.Views.Content.Script.VoiceSync;

/// <summary>
/// Presents a voice sync error with a title, a description and a retry action.
/// Binds to <see cref="SpeechModelViewModel"/> passed as a dependency property.
/// </summary>
public sealed partial class VoiceSyncErrorControl : UserControl
{
    /// <summary>
    /// The default is null, so the OneWay x:Bind paths show no texts or command until a view model
    /// is assigned, and refresh when it changes.
    /// </summary>
    public static readonly DependencyProperty ViewModelProperty =
        DependencyProperty.Register(nameof(ViewModel), typeof(SpeechModelViewModel), typeof(VoiceSyncErrorControl), new PropertyMetadata(default(SpeechModelViewModel)));

    public SpeechModelViewModel? ViewModel
    {
        get => (SpeechModelViewModel?)GetValue(ViewModelProperty);
        set => SetValue(ViewModelProperty, value);
    }

    public VoiceSyncErrorControl()
    {
        InitializeComponent();
    }
}
