/*
 * Drives the device wizard's monitoring page: while the page is shown it listens for the wizard
 * being aborted and binds the audio sample control to the device properties view model, and when
 * it leaves it releases both. Navigating in also sets how the self-monitoring latency warning
 * behaves. The first visit uses ShowAlways and later visits use ShowNever, since the view model
 * flag is set to true right after it is read. Leaving or unloading puts the option back to
 * ShowDefault. A subscription flag lets the paired navigation and load/unload hooks each call
 * setup and teardown without doing the work twice.
 */
namespace Obvoto.WaveLink.Views.Onboarding.Device
{
    public sealed partial class WizardPageMonitoring : global::Obvoto.WaveLink.Views.Onboarding.Device.WizardPageBase
    {
        /// <summary>
        /// True between a successful SubscribeToViewModelEvents and the next
        /// UnsubscribeFromViewModelEvents, so repeated calls neither double-attach the handler nor
        /// tear down twice.
        /// </summary>
        private bool _isSubscribedToViewModelEvents;

        public WizardPageMonitoring()
        {
            InitializeComponent();
        }

        protected override void OnNavigatedTo(global::Microsoft.UI.Xaml.Navigation.NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);

            SubscribeToViewModelEvents();
            SetSelfMonitoringLatencyWarningOption(ViewModel.ShownSelfMonitoringLatencyWarning
                ? global::Obvoto.WaveLink.ViewModels.ObvotoDevice.SelfMonitoringLatencyWarningOption.ShowNever
                : global::Obvoto.WaveLink.ViewModels.ObvotoDevice.SelfMonitoringLatencyWarningOption.ShowAlways);
            ViewModel.ShownSelfMonitoringLatencyWarning = true;
        }

        protected override void OnNavigatedFrom(global::Microsoft.UI.Xaml.Navigation.NavigationEventArgs e)
        {
            Uninitialize();
            base.OnNavigatedFrom(e);
        }

        protected override void OnLoaded(object sender, global::Microsoft.UI.Xaml.RoutedEventArgs e)
        {
            base.OnLoaded(sender, e);
            SubscribeToViewModelEvents();
        }

        protected override void OnUnloaded(object sender, global::Microsoft.UI.Xaml.RoutedEventArgs e)
        {
            Uninitialize();
            base.OnUnloaded(sender, e);
        }

        private void Uninitialize()
        {
            UnsubscribeFromViewModelEvents();
            // This runs even when no subscription was made, so the option is reset on every exit
            // path.
            SetSelfMonitoringLatencyWarningOption(global::Obvoto.WaveLink.ViewModels.ObvotoDevice.SelfMonitoringLatencyWarningOption.ShowDefault);
        }

        private void SubscribeToViewModelEvents()
        {
            // When ViewModel is null the flag stays false, so a later call from OnLoaded or
            // OnNavigatedTo can still subscribe.
            if (_isSubscribedToViewModelEvents || ViewModel is null)
            {
                return;
            }

            _isSubscribedToViewModelEvents = true;

            ViewModel.WizardAborted += ViewModel_HandleWizardAborted;
            if (ViewModel.ObvotoDevicePropertiesViewModel is not null)
            {
                WizardAudioSampleControl.Initialize(ViewModel.ObvotoDevicePropertiesViewModel);
            }
        }

        private void UnsubscribeFromViewModelEvents()
        {
            if (!_isSubscribedToViewModelEvents)
            {
                return;
            }

            if (ViewModel is not null)
            {
                ViewModel.WizardAborted -= ViewModel_HandleWizardAborted;
            }
            // The control is released even if ViewModel has since become null.
            WizardAudioSampleControl.Uninitialize();
            _isSubscribedToViewModelEvents = false;
        }

        private void ViewModel_HandleWizardAborted(object? sender, global::System.EventArgs e)
        {
            // Only the control is released here; the handler stays attached and the flag stays
            // true until UnsubscribeFromViewModelEvents runs.
            WizardAudioSampleControl.Uninitialize();
        }

        private void SetSelfMonitoringLatencyWarningOption(global::Obvoto.WaveLink.ViewModels.ObvotoDevice.SelfMonitoringLatencyWarningOption option)
        {
            // Any missing link in the view model chain leaves the helper's option unchanged.
            if (ViewModel is not null)
            {
                global::Obvoto.WaveLink.ViewModels.ObvotoDevice.ObvotoDeviceViewModel? obvotoDeviceViewModel = ViewModel.ObvotoDeviceViewModel;
                if (obvotoDeviceViewModel is null)
                {
                    return;
                }

                global::Obvoto.WaveLink.ViewModels.ObvotoDevice.ShouldShowSelfMonitoringLatencyWarningHelper? shouldShowSelfMonitoringLatencyWarningHelper = obvotoDeviceViewModel.ShouldShowSelfMonitoringLatencyWarningHelper;
                if (shouldShowSelfMonitoringLatencyWarningHelper is null)
                {
                    return;
                }

                shouldShowSelfMonitoringLatencyWarningHelper.Option = option;
            }
        }
    }
}
