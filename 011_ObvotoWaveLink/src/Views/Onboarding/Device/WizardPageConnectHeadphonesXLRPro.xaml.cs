/*
 * Code-behind for an onboarding wizard page that binds an audio sample control and a
 * wizard-aborted handler to the page's view model. Setup runs from both navigation-to and load,
 * and teardown from both navigation-from and unload, so a flag keeps each from running twice. It
 * also builds the headphone connection message used by a XAML binding.
 */
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Ui.Helpers;
using Obvoto.WaveLink.ViewModels.ObvotoDevice;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using System;

namespace Obvoto.WaveLink.Views.Onboarding.Device;

public sealed partial class WizardPageConnectHeadphonesXLRPro : WizardPageBase
{
    /// <summary>
    /// True between a successful subscribe and the next unsubscribe; it lets the paired navigation
    /// and load or unload callbacks run without double-subscribing the event.
    /// </summary>
    private bool _isSubscribedToViewModelEvents;

    private string NotConnectedTextInBrackets => "(" + LocalizedString.Get("NotConnected") + ")";

    public WizardPageConnectHeadphonesXLRPro()
    {
        InitializeComponent();
        MediaPlayerHelper.ConfigureMediaPlayerElements(this, true);
    }

    protected override void OnNavigatedTo(Microsoft.UI.Xaml.Navigation.NavigationEventArgs e)
    {
        base.OnNavigatedTo(e);
        SubscribeToViewModelEvents();
    }

    protected override void OnNavigatedFrom(Microsoft.UI.Xaml.Navigation.NavigationEventArgs e)
    {
        UnsubscribeFromViewModelEvents();
        base.OnNavigatedFrom(e);
    }

    protected override void OnLoaded(object sender, RoutedEventArgs e)
    {
        base.OnLoaded(sender, e);
        SubscribeToViewModelEvents();
    }

    protected override void OnUnloaded(object sender, RoutedEventArgs e)
    {
        UnsubscribeFromViewModelEvents();
        base.OnUnloaded(sender, e);
    }

    private void SubscribeToViewModelEvents()
    {
        // With no view model yet, nothing is marked subscribed, so a later load or navigation
        // event retries the setup.
        if (_isSubscribedToViewModelEvents || ViewModel == null)
        {
            return;
        }

        _isSubscribedToViewModelEvents = true;
        ViewModel.WizardAborted += ViewModel_HandleWizardAborted;

        // The sample control is initialized only when device properties exist, though unsubscribe
        // still calls Uninitialize on it.
        if (ViewModel.ObvotoDevicePropertiesViewModel != null)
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

        // The handler is detached only when a view model is present.
        ViewModel?.WizardAborted -= ViewModel_HandleWizardAborted;
        WizardAudioSampleControl.Uninitialize();
        _isSubscribedToViewModelEvents = false;
    }

    private void ViewModel_HandleWizardAborted(object sender, EventArgs e)
    {
        // Releases the sample control right away; the flag stays set, so unsubscribe will call
        // Uninitialize again later.
        WizardAudioSampleControl.Uninitialize();
    }

    // ReSharper disable once UnusedMember.Global
    // This method is used in XAML binding
    private string GetHeadphonesConnectedText(bool isHeadphone1Connected, bool isHeadphone2Connected)
    {
        // For example, (true, true) gives the both-connected text, (false, true) the headphone-2
        // text, and (false, false) an empty string.
        return isHeadphone1Connected switch
        {
            true when isHeadphone2Connected => LocalizedString.Get("OnboardingWizard_Notification_Headphones12Connected"),
            true => LocalizedString.Get("OnboardingWizard_Notification_Headphone1Connected"),
            false => isHeadphone2Connected
                  ? LocalizedString.Get("OnboardingWizard_Notification_Headphone2Connected")
                  : string.Empty
        };
    }
}
