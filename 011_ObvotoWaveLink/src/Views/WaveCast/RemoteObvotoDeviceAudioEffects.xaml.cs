/*
 * A WinUI user control that exposes a remote channel effects view model and an input-availability
 * flag as dependency properties, so its markup and its host can bind to them.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Obvoto.WaveLink.ViewModels.WaveCast;

namespace Obvoto.WaveLink.Views.WaveCast;

internal sealed partial class RemoteObvotoDeviceAudioEffects : UserControl
{
    public static readonly DependencyProperty ViewModelProperty =
        DependencyProperty.Register(nameof(ViewModel), typeof(RemoteChannelEffectsViewModel), typeof(RemoteObvotoDeviceAudioEffects), new PropertyMetadata(null));

    /// <summary>
    /// Defaults to true, so input counts as available until a host sets or binds it to false.
    /// </summary>
    public static readonly DependencyProperty IsInputAvailableProperty =
        DependencyProperty.Register(nameof(IsInputAvailable), typeof(bool), typeof(RemoteObvotoDeviceAudioEffects), new PropertyMetadata(true));

    public RemoteChannelEffectsViewModel? ViewModel
    {
        get => (RemoteChannelEffectsViewModel)GetValue(ViewModelProperty);
        set => SetValue(ViewModelProperty, value);
    }

    public bool IsInputAvailable
    {
        get => (bool)GetValue(IsInputAvailableProperty);
        set => SetValue(IsInputAvailableProperty, value);
    }

    public RemoteObvotoDeviceAudioEffects()
    {
        // Loads the control's XAML, which must happen before any named element in it is used.
        this.InitializeComponent();
    }
}
