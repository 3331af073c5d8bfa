#pragma warning disable CS1591

namespace Obvoto.WaveLink.Views.Navigation
{
    /// <summary>
    /// XLRProSubDeviceSection.
    /// </summary>
    public sealed partial class XLRProSubDeviceSection : global::Microsoft.UI.Xaml.Controls.Button
    {
        #region DependencyProperties

        public static readonly global::Microsoft.UI.Xaml.DependencyProperty SubDeviceBaseViewModelProperty = global::Microsoft.UI.Xaml.DependencyProperty.Register(
            "SubDeviceBaseViewModel",
            typeof(global::Obvoto.WaveLink.ViewModels.ObvotoDevice.ObvotoDeviceXLRProSubDeviceViewModel),
            typeof(global::Obvoto.WaveLink.Views.Navigation.XLRProSubDeviceSection),
            new global::Microsoft.UI.Xaml.PropertyMetadata(default(global::Obvoto.WaveLink.ViewModels.ObvotoDevice.ObvotoDeviceXLRProSubDeviceViewModel)));

        public global::Obvoto.WaveLink.ViewModels.ObvotoDevice.ObvotoDeviceXLRProSubDeviceViewModel SubDeviceBaseViewModel
        {
            get => (global::Obvoto.WaveLink.ViewModels.ObvotoDevice.ObvotoDeviceXLRProSubDeviceViewModel)GetValue(SubDeviceBaseViewModelProperty);
            set => SetValue(SubDeviceBaseViewModelProperty, value);
        }
        #endregion

        /// <summary>
        /// XLRProSubDeviceSection()
        /// </summary>
        public XLRProSubDeviceSection()
        {
            InitializeComponent();
            Loaded += OnLoaded;
            Unloaded += OnUnloaded;
        }
        private void OnLoaded(object sender, global::Microsoft.UI.Xaml.RoutedEventArgs e)
        {
            Bindings.Initialize();
        }
        private void OnUnloaded(object sender, global::Microsoft.UI.Xaml.RoutedEventArgs e)
        {
            Bindings.StopTracking();
        }
        private void Button_Click(object sender, global::Microsoft.UI.Xaml.RoutedEventArgs e)
        {
            SubDeviceBaseViewModel.OnSubDeviceSectionClicked();
        }
    }
}

#pragma warning restore CS1591
