/*
 * Hosts the mixing table page: the view model arrives as the navigation parameter and is dropped
 * again on navigating away. On load, the license button content is built once from that view
 * model. Info bar handlers open or close a notice about listening to no mix. Buttons open compact
 * windows through a service taken from the app container, and static helpers map Stream Deck
 * device types to a glyph, a name and a visibility.
 */
using System;
using Obvoto.WaveLink.Services.WebSocket.Dto;
using Microsoft.Extensions.DependencyInjection;

namespace Obvoto.WaveLink.Views.Navigation {
    public sealed partial class NavigationPageMixingTable : global::Microsoft.UI.Xaml.Controls.Page
    {
        /// <summary>
        /// Holds a value only between OnNavigatedTo and OnNavigatedFrom; outside that span it is
        /// null.
        /// </summary>
        public global::Obvoto.WaveLink.ViewModels.MixingTable.MixingTableViewModel MixingTableViewModel
        {
            get;
            set;
        }

        public NavigationPageMixingTable()
        {
            InitializeComponent();
        }

        protected override void OnNavigatedTo(global::Microsoft.UI.Xaml.Navigation.NavigationEventArgs e)
        {
            // A hard cast: a parameter of another type throws InvalidCastException, and a null
            // parameter leaves the property null.
            MixingTableViewModel = (global::Obvoto.WaveLink.ViewModels.MixingTable.MixingTableViewModel)e.Parameter;
            base.OnNavigatedTo(e);
        }

        protected override void OnNavigatedFrom(global::Microsoft.UI.Xaml.Navigation.NavigationEventArgs e)
        {
            base.OnNavigatedFrom(e);
            MixingTableViewModel = null;
        }

        private void OnLoaded(object sender, global::Microsoft.UI.Xaml.RoutedEventArgs e)
        {
            // The Content check stops the button being rebuilt when Loaded fires again. Without a
            // view model nothing is built, and a later Loaded can still fill it.
            if (WaveCastLicenseButton.Content == null && MixingTableViewModel != null)
            {
                WaveCastLicenseButton.Content = new global::Obvoto.WaveLink.Views.WaveCast.WaveCastLicenseButton(MixingTableViewModel.WaveCastLicensingViewModel, MixingTableViewModel.WaveCastStartupErrorViewModel);
            }
        }

        private void OnNotListeningToAnyMix(object? sender, EventArgs e)
        {
            NotListeningToAnyMixInfoBar.IsOpen = true;
        }

        private void OnNotListeningToAnyMixResolved(object? sender, EventArgs e)
        {
            NotListeningToAnyMixInfoBar.IsOpen = false;
        }

        private void OnNotListeningToAnyMixActionClick(object sender, global::Microsoft.UI.Xaml.RoutedEventArgs e)
        {
            // The info bar closes before the selector flyout opens, so the two are not shown
            // together.
            NotListeningToAnyMixInfoBar.IsOpen = false;
            ListeningToMixSelectorControl.OpenFlyout();
        }

        private void OnOpenCompactMixesClick(object sender, global::Microsoft.UI.Xaml.RoutedEventArgs e)
        {
            // Resolved on each click; GetRequiredService throws if the service is not registered.
            App.Current.Services.GetRequiredService<Services.IWindowNavigationService>().OpenOrFocusCompactView();
        }

        private void OnOpenHorizontalCompactClick(object sender, global::Microsoft.UI.Xaml.RoutedEventArgs e)
        {
            App.Current.Services.GetRequiredService<Services.IWindowNavigationService>().OpenOrFocusHorizontalCompactView();
        }

        /// <summary>
        /// SDPlus and SDPlusXL share one glyph; SDXL and any unlisted value get the default glyph.
        /// </summary>
        internal static string GetStreamDeckIconGlyph(SdDeviceType deviceType) => deviceType switch
        {
            SdDeviceType.SDMini => "\uEFED",
            SdDeviceType.SDPlus or SdDeviceType.SDPlusXL => "\uEFF5",
            SdDeviceType.SDNeo => "\uEFF1",
            _ => "\uEFEF"
        };

        /// <summary>
        /// Any value not listed here, including new enum members, falls back to the generic name.
        /// </summary>
        internal static string GetStreamDeckName(SdDeviceType deviceType) => deviceType switch
        {
            SdDeviceType.SDMini => "Stream Deck Mini",
            SdDeviceType.SDXL => "Stream Deck XL",
            SdDeviceType.SDPlus => "Stream Deck +",
            SdDeviceType.SDPlusXL => "Stream Deck + XL",
            SdDeviceType.SDNeo => "Stream Deck Neo",
            _ => "Stream Deck"
        };

        /// <summary>
        /// Example: plugin connected and no devices gives Visible; a disconnected plugin gives
        /// Collapsed whatever the device state.
        /// </summary>
        internal static global::Microsoft.UI.Xaml.Visibility ShowNoDevicesState(bool isPluginConnected, bool hasConnectedDevices) =>
            isPluginConnected && !hasConnectedDevices ? global::Microsoft.UI.Xaml.Visibility.Visible : global::Microsoft.UI.Xaml.Visibility.Collapsed;
    }
}
