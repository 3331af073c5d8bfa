namespace Obvoto.WaveLink.Views.Onboarding.Device
{
    public sealed partial class WizardPageHardwareControlsWave1 : 
        global::Obvoto.WaveLink.Views.Onboarding.Device.WizardPageBase
    {
        private readonly global::Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding.HighlightTogglePivotBehavior _highlightBehavior;

        public WizardPageHardwareControlsWave1()
        {
            this.InitializeComponent();
            global::Obvoto.BaseClasses.WinUI.Ui.Helpers.MediaPlayerHelper.ConfigureMediaPlayerElements(this, false);
            _highlightBehavior = new global::Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding.HighlightTogglePivotBehavior(this, () => ImageViewbox);
        }

        protected override void OnNavigatedTo(global::Microsoft.UI.Xaml.Navigation.NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);
            _highlightBehavior.Attach();
        }

        protected override void OnNavigatedFrom(global::Microsoft.UI.Xaml.Navigation.NavigationEventArgs e)
        {
            _highlightBehavior.Detach();
            base.OnNavigatedFrom(e);
        }
    }
}
