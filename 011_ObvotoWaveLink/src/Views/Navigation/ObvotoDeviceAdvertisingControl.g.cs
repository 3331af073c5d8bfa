using Microsoft.Extensions.DependencyInjection;

namespace Obvoto.WaveLink.Views.Navigation
{
    internal sealed partial class ObvotoDeviceAdvertisingControl : global::Microsoft.UI.Xaml.Controls.UserControl
    {
        public static readonly global::Microsoft.UI.Xaml.DependencyProperty ObvotoDeviceNameProperty =
            global::Microsoft.UI.Xaml.DependencyProperty.Register(nameof(ObvotoDeviceName), typeof(string), typeof(ObvotoDeviceAdvertisingControl), new global::Microsoft.UI.Xaml.PropertyMetadata(null));

        public string ObvotoDeviceName
        {
            get => (string)GetValue(ObvotoDeviceNameProperty);
            set => SetValue(ObvotoDeviceNameProperty, value);
        }

        public static readonly global::Microsoft.UI.Xaml.DependencyProperty LinkNameProperty =
            global::Microsoft.UI.Xaml.DependencyProperty.Register(nameof(LinkName), typeof(string), typeof(ObvotoDeviceAdvertisingControl), new global::Microsoft.UI.Xaml.PropertyMetadata(null));

        public string LinkName
        {
            get => (string)GetValue(LinkNameProperty);
            set => SetValue(LinkNameProperty, value);
        }

        public static readonly global::Microsoft.UI.Xaml.DependencyProperty ImageSourceProperty =
            global::Microsoft.UI.Xaml.DependencyProperty.Register(nameof(ImageSource), typeof(global::Microsoft.UI.Xaml.Media.ImageSource), typeof(ObvotoDeviceAdvertisingControl), new global::Microsoft.UI.Xaml.PropertyMetadata(null));

        public global::Microsoft.UI.Xaml.Media.ImageSource ImageSource
        {
            get => (global::Microsoft.UI.Xaml.Media.ImageSource)GetValue(ImageSourceProperty);
            set => SetValue(ImageSourceProperty, value);
        }

        public static readonly global::Microsoft.UI.Xaml.DependencyProperty IsWaveNeoProperty =
            global::Microsoft.UI.Xaml.DependencyProperty.Register(nameof(IsWaveNeo), typeof(bool), typeof(ObvotoDeviceAdvertisingControl), new global::Microsoft.UI.Xaml.PropertyMetadata(default(bool), OnIsWaveNeoChanged));

        public bool IsWaveNeo
        {
            get => (bool)GetValue(IsWaveNeoProperty);
            set => SetValue(IsWaveNeoProperty, value);
        }

        public ObvotoDeviceAdvertisingControl()
        {
            InitializeComponent();
            ProcessIsWaveNeoChanged();
        }

        private static void OnIsWaveNeoChanged(global::Microsoft.UI.Xaml.DependencyObject d, global::Microsoft.UI.Xaml.DependencyPropertyChangedEventArgs e)
        {
            if (d is ObvotoDeviceAdvertisingControl control)
            {
                control.ProcessIsWaveNeoChanged();
            }
        }

        private void ProcessIsWaveNeoChanged() => ImageBorder.Padding = IsWaveNeo ? new global::Microsoft.UI.Xaml.Thickness(36, 36, 36, 0) : new global::Microsoft.UI.Xaml.Thickness(36);

        [CommunityToolkit.Mvvm.Input.RelayCommand]
        private async global::System.Threading.Tasks.Task OpenLinkAsync() => await Obvoto.BaseClasses.WinUI.ApplicationBase.Current.Services.GetRequiredService<Obvoto.BaseClasses.WinUI.Services.IObvotoLinkService>().LaunchAsync(LinkName);
    }
}
