namespace Obvoto.WaveLink.Views.WaveCast {
    
    internal sealed partial class RemoteMainOutputDeviceView : global::Microsoft.UI.Xaml.Controls.UserControl {

        public static readonly global::Microsoft.UI.Xaml.DependencyProperty ViewModelProperty = global::Microsoft.UI.Xaml.DependencyProperty.Register(
            nameof(ViewModel),
            typeof(global::Obvoto.WaveLink.ViewModels.WaveCast.RemoteMixerViewModel),
            typeof(RemoteMainOutputDeviceView),
            new global::Microsoft.UI.Xaml.PropertyMetadata(null));

        /// <summary>
        /// Gets or sets the value of the RemoteMixer reference
        /// </summary>
        public global::Obvoto.WaveLink.ViewModels.WaveCast.RemoteMixerViewModel ViewModel
        {
            get => (global::Obvoto.WaveLink.ViewModels.WaveCast.RemoteMixerViewModel)GetValue(ViewModelProperty);
            set => SetValue(ViewModelProperty, value);
        }
        
        public RemoteMainOutputDeviceView()
        {
            InitializeComponent();
        }
        private void OutputDevicesList_ItemClick(object sender, global::Microsoft.UI.Xaml.Controls.ItemClickEventArgs e)
        {
            if (e.ClickedItem is not global::Obvoto.WaveLink.AppLogic.Services.WaveCast.Dto.RemoteAudioDeviceDto device || ViewModel is null)
            {
                return;
            }

            if (ViewModel.ChangeMonitoringDeviceCommand.CanExecute(device.Id))
            {
                ViewModel.ChangeMonitoringDeviceCommand.Execute(device.Id);
            }

            MainOutputDeviceSelectionButton.Flyout?.Hide();
        }
    }
}
