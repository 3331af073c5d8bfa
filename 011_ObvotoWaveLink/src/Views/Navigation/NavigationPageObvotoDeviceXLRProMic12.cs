/*
 * Shows one microphone channel of a device and asks the user to confirm inline boost
 * compatibility. The channel's view model arrives as the navigation parameter. Both navigating to
 * the page and loading it subscribe to the view model's enable request. Navigating away and
 * unloading both stop any recording or playback and drop that subscription. Each request opens a
 * dialog, and its result either confirms or reverts the change.
 */
using System;
using System.Threading.Tasks;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.WaveLink.ViewModels.ObvotoDevice;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Navigation;

namespace Obvoto.WaveLink.Views.Navigation
{
    /// <summary>
    /// Provides the page of a Wave XLR Pro microphone channel.
    /// </summary>
    /// <seealso cref="Microsoft.UI.Xaml.Controls.Page" />
    /// <seealso cref="Microsoft.UI.Xaml.Markup.IComponentConnector" />
    internal sealed partial class NavigationPageObvotoDeviceXLRProMic12 : Page
    {
        /// <summary>
        /// Set only when the navigation parameter has this type. Navigating away clears it.
        /// </summary>
        private ObvotoDeviceXLRProSubDeviceViewModel? SubDeviceViewModel { get; set; }

        private string DeviceImagePath
        {
            get { return @"ms-appx:///Assets/ObvotoWaveXlrProMic12.png"; }
        }

        private string ObvotoDeviceNameWaveXLRPro
        {
            get { return @"Wave XLR Pro"; }
        }

        public NavigationPageObvotoDeviceXLRProMic12()
        {
            InitializeComponent();
        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            // With any other parameter the property keeps its value, which is null after an
            // earlier navigate-from, so no handler gets attached.
            if (e.Parameter is ObvotoDeviceXLRProSubDeviceViewModel subDeviceViewModel)
            {
                SubDeviceViewModel = subDeviceViewModel;
            }

            SubscribeToEvents();

            base.OnNavigatedTo(e);
        }

        protected override void OnNavigatedFrom(NavigationEventArgs e)
        {
            base.OnNavigatedFrom(e);

            // This must run before the property is cleared, because afterwards nothing can reach
            // the recorder.
            SubDeviceViewModel?.ObvotoDeviceViewModel.SampleRecorderViewModel.ForceStopRecordingOrPlayback();

            // This must come before the null assignment, since UnsubscribeFromEvents does nothing
            // once the view model is null.
            UnsubscribeFromEvents();
            SubDeviceViewModel = null;
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            SubscribeToEvents();
        }

        private void OnUnloaded(object sender, RoutedEventArgs e)
        {
            // Cleanup all potentially running recordings
            SubDeviceViewModel?.ObvotoDeviceViewModel.SampleRecorderViewModel.ForceStopRecordingOrPlayback();
            UnsubscribeFromEvents();

            // Stops the compiled bindings from tracking further view model changes.
            Bindings.StopTracking();
        }

        private void SubscribeToEvents()
        {
            // Both OnNavigatedTo and OnLoaded call this. Removing the handler first keeps it
            // attached once, so one request shows one dialog instead of two.
            UnsubscribeFromEvents();
            if (SubDeviceViewModel != null)
            {
                SubDeviceViewModel.ObvotoDeviceViewModel.ObvotoDevicePropertiesViewModel.InlineBoostCompatibilityEnableRequested += OnInlineBoostCompatibilityEnableRequested;
            }
        }

        private void UnsubscribeFromEvents()
        {
            if (SubDeviceViewModel != null)
            {
                SubDeviceViewModel.ObvotoDeviceViewModel.ObvotoDevicePropertiesViewModel.InlineBoostCompatibilityEnableRequested -= OnInlineBoostCompatibilityEnableRequested;
            }
        }

        /// <summary>
        /// Event handlers must return void, so the dialog task is awaited here rather than handed
        /// back to the event raiser.
        /// </summary>
        private async void OnInlineBoostCompatibilityEnableRequested(object? sender, EventArgs e)
        {
            await ShowInlineBoostCompatibilityConfirmDialogAsync();
        }

        private async Task ShowInlineBoostCompatibilityConfirmDialogAsync()
        {
            // Guards against a request that arrives after the view model was cleared.
            if (SubDeviceViewModel is null)
            {
                return;
            }

            var dialog = new ContentDialog
            {
                XamlRoot = this.XamlRoot,
                Title = LocalizedString.Get("ObvotoDevice_InlineBoostCompatibility_Title"),
                Content = LocalizedString.GetFormatted(
                    "ObvotoDevice_InlineBoostCompatibility_ConfirmDialog_Description",
                    SubDeviceViewModel.ObvotoDeviceViewModel.Name),
                PrimaryButtonText = LocalizedString.Get("ObvotoDevice_InlineBoostCompatibility_ConfirmDialog_Enable"),
                CloseButtonText = LocalizedString.Get("ObvotoDevice_InlineBoostCompatibility_ConfirmDialog_Cancel"),
            };

            // Captured before awaiting the dialog, because navigating away meanwhile nulls
            // SubDeviceViewModel. The captured reference still receives the confirm or revert.
            var propertiesViewModel = SubDeviceViewModel.ObvotoDeviceViewModel.ObvotoDevicePropertiesViewModel;
            var result = await dialog.ShowAsync();

            // Any result other than Primary, whether the Cancel button or a dismissal, reverts.
            // Each request is therefore answered exactly once.
            if (result == ContentDialogResult.Primary)
            {
                propertiesViewModel.ConfirmInlineBoostCompatibilityEnable();
            }
            else
            {
                propertiesViewModel.RevertInlineBoostCompatibilityEnable();
            }
        }

        private void OnObvotoDeviceNameTapped(object sender, TappedRoutedEventArgs e)
        {
            SubDeviceViewModel?.OnParentDeviceClicked();
        }
    }
}
