namespace Obvoto.WaveLink.Views.DriverAndPermissions { 
    internal sealed partial class DriverMissingOrUpdateAvailableView : global::Obvoto.WaveLink.Views.TopBar.PageWithTopBar
    {
        private Obvoto.WaveLink.ViewModels.DriverAndPermissions.DriverMissingOrUpdateAvailableViewModel DriverMissingOrUpdateAvailableViewModel { get; set; }

        public DriverMissingOrUpdateAvailableView()
        {
            InitializeComponent();
            TopBar = TopBarInternal;
        }

        internal static global::Microsoft.UI.Xaml.Visibility VisibleWhenTrue(bool value)
        {
            return value ? global::Microsoft.UI.Xaml.Visibility.Visible : global::Microsoft.UI.Xaml.Visibility.Collapsed;
        }

        protected override void OnNavigatedTo(global::Microsoft.UI.Xaml.Navigation.NavigationEventArgs e)
        {
            DriverMissingOrUpdateAvailableViewModel = e.Parameter as Obvoto.WaveLink.ViewModels.DriverAndPermissions.DriverMissingOrUpdateAvailableViewModel;
            base.OnNavigatedTo(e);
        }

        protected override void OnNavigatedFrom(global::Microsoft.UI.Xaml.Navigation.NavigationEventArgs e)
        {
            base.OnNavigatedFrom(e);
            DriverMissingOrUpdateAvailableViewModel = null;
        }
    }
}
