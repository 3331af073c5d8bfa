namespace Obvoto.WaveLink.Views.WaveCast
{
    public sealed partial class RemoteChannelEffectsPanel : global::Microsoft.UI.Xaml.Controls.UserControl
    {
        public global::Obvoto.WaveLink.ViewModels.WaveCast.RemoteMixerChannelViewModel ViewModel { get; set; }

        public RemoteChannelEffectsPanel()
        {
            this.InitializeComponent();
        }

        private global::Microsoft.UI.Xaml.Visibility ShowSoftwareEffectsList(bool isAppChannelOrExternalDevice, bool showChannelBoost)
        {
            return isAppChannelOrExternalDevice || showChannelBoost ? global::Microsoft.UI.Xaml.Visibility.Visible : global::Microsoft.UI.Xaml.Visibility.Collapsed;
        }

        private void OnUnloaded(object sender, global::Microsoft.UI.Xaml.RoutedEventArgs e)
        {
            Bindings.StopTracking();
        }
    }
}
