/*
 * A wizard page that, while shown, links an audio sample control and a wizard-aborted handler to
 * its view model and sets the device's self-monitoring latency warning option. Both navigation-to
 * and load try to subscribe, and a flag makes only the first succeed. Navigation-from and unload
 * both undo the subscription and reset the option to default. Once the view model records the
 * warning as shown, later arrivals get the abbreviated option.
 */
using Obvoto.WaveLink.ViewModels.ObvotoDevice;
using Obvoto.WaveLink.Views.Resources;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using System;

namespace Obvoto.WaveLink.Views.Onboarding.Pages
{
    public sealed partial class WizardPageMonitoring : WizardPageBase
    {
        /// <summary>
        /// Set only after a successful subscribe and cleared only after unsubscribe, so repeated
        /// lifecycle calls never add or remove the handler twice.
        /// </summary>
        private bool _isSubscribedToViewModelEvents = false;

        public WizardPageMonitoring()
        {
            InitializeComponent();
        }

        protected override void OnNavigatedTo(Microsoft.UI.Xaml.Navigation.NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);

            SubscribeToViewModelEvents();

            // For example, first arrival with the flag false picks ShowDefault, then the flag is
            // set, so returning picks ShowAbbrieviated.
            SetSelfMonitoringLatencyWarningOption(this.ViewModel.ShownSelfMonitoringLatencyWarning
                ? SelfMonitoringLatencyWarningOption.ShowAbbrieviated
                : SelfMonitoringLatencyWarningOption.ShowDefault);

            this.ViewModel.ShownSelfMonitoringLatencyWarning = true;
        }

        protected override void OnNavigatedFrom(Microsoft.UI.Xaml.Navigation.NavigationEventArgs e)
        {
            Uninitialize();
            base.OnNavigatedFrom(e);
        }

        protected override void OnLoaded(object sender, Microsoft.UI.Xaml.RoutedEventArgs e)
        {
            base.OnLoaded(sender, e);
            SubscribeToViewModelEvents();
        }

        protected override void OnUnloaded(object sender, Microsoft.UI.Xaml.RoutedEventArgs e)
        {
            Uninitialize();
            base.OnUnloaded(sender, e);
        }

        private void Uninitialize()
        {
            UnsubscribeFromViewModelEvents();
            SetSelfMonitoringLatencyWarningOption(SelfMonitoringLatencyWarningOption.ShowDefault);
        }

        private void SubscribeToViewModelEvents()
        {
            // A null view model leaves the flag false, so a later OnLoaded call can still
            // subscribe.
            if (_isSubscribedToViewModelEvents || ViewModel is null)
                return;

            _isSubscribedToViewModelEvents = true;

            this.ViewModel.WizardAborted += ViewModel_HandleWizardAborted;

            if (this.ViewModel.ObvotoDevicePropertiesViewModel != null)
                this.WizardAudioSampleControl.Initialize(this.ViewModel.ObvotoDevicePropertiesViewModel);
        }

        private void UnsubscribeFromViewModelEvents()
        {
            if (!_isSubscribedToViewModelEvents)
                return;

            this.ViewModel?.WizardAborted -= ViewModel_HandleWizardAborted;

            // Runs even when the device properties view model was null and Initialize was skipped.
            this.WizardAudioSampleControl.Uninitialize();

            _isSubscribedToViewModelEvents = false;
        }

        private void ViewModel_HandleWizardAborted(object sender, EventArgs e)
        {
            // Stops only the sample control; the handler and flag stay until navigation-from or
            // unload.
            this.WizardAudioSampleControl.Uninitialize();
        }

        private void SetSelfMonitoringLatencyWarningOption(SelfMonitoringLatencyWarningOption option)
        {
            // If the device view model or its helper is missing, the option is silently not set.
            if (this.ViewModel?.ObvotoDeviceViewModel is global::Obvoto.WaveLink.ViewModels.ObvotoDevice.ObvotoDeviceViewModel v)
            {
                if (v.ShouldShowSelfMonitoringLatencyWarningHelper is global::Obvoto.WaveLink.ViewModels.ObvotoDevice.ShouldShowSelfMonitoringLatencyWarningHelper h)
                {
                    h.Option = option;
                }
            }
        }
    }
}
