using System;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Ui.Helpers;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Navigation;

namespace Obvoto.WaveLink.Views.Onboarding.Device;

/// <summary>
/// Wizard page for connecting headphones, with audio sample testing capabilities.
/// </summary>
public sealed partial class WizardPageConnectHeadphones : WizardPageBase
{
    /// <summary>
    /// Tracks whether subscriptions to ViewModel events are currently active.
    /// </summary>
    private bool _isSubscribedToViewModelEvents;

    /// <summary>
    /// A brief summary describing what headphones should be connected to the user's device.
    /// </summary>
    private string Description => string.Format(LocalizedString.Get("OnboardingWizard_ConnectHeadphones_Description"), ViewModel?.WizardDeviceInfo.DeviceName);

    /// <summary>
    /// Initializes a new instance of the <see cref="WizardPageConnectHeadphones" /> class.
    /// </summary>
    public WizardPageConnectHeadphones()
    {
        InitializeComponent();
        // Runs once per instance, before any navigation or Loaded event.
        MediaPlayerHelper.ConfigureMediaPlayerElements(this, true);
    }

    /// <inheritdoc />
    protected override void OnNavigatedTo(NavigationEventArgs e)
    {
        base.OnNavigatedTo(e);
        SubscribeToViewModelEvents();
    }

    /// <inheritdoc />
    protected override void OnNavigatedFrom(NavigationEventArgs e)
    {
        UnsubscribeFromViewModelEvents();
        base.OnNavigatedFrom(e);
    }

    /// <inheritdoc />
    protected override void OnLoaded(object sender, RoutedEventArgs e)
    {
        base.OnLoaded(sender, e);
        SubscribeToViewModelEvents();
    }

    /// <inheritdoc />
    protected override void OnUnloaded(object sender, RoutedEventArgs e)
    {
        UnsubscribeFromViewModelEvents();
        base.OnUnloaded(sender, e);
    }

    /// <summary>
    /// Subscribes this page to events from the <see cref="WizardPageBase.ViewModel"/> if they haven't been subscribed to already.
    /// </summary>
    private void SubscribeToViewModelEvents()
    {
        // Both navigation and Loaded/Unloaded call this pair, so the flag keeps a second call from
        // adding the WizardAborted handler twice or initializing the sample control again. With no
        // ViewModel yet, nothing is set, so a later call can still subscribe.
        if (_isSubscribedToViewModelEvents || ViewModel == null)
        {
            return;
        }

        _isSubscribedToViewModelEvents = true;

        // NOTE: We subscribe instead of binding so this page can respond to the wizard's 
        // events after navigation via this coordinating class.
        ViewModel.WizardAborted += ViewModel_HandleWizardAborted;

        // Initialize the audio sample control with the device's sample properties
        if (ViewModel.ObvotoDevicePropertiesViewModel != null)
        {
            WizardAudioSampleControl.Initialize(ViewModel.ObvotoDevicePropertiesViewModel);
        }
    }

    /// <summary>
    /// Unsubscribes this page from events from the <see cref="WizardPageBase.ViewModel"/> if they were previously subscribed.
    /// </summary>
    private void UnsubscribeFromViewModelEvents()
    {
        if (!_isSubscribedToViewModelEvents)
        {
            return;
        }

        // The flag is only set when ViewModel was non-null, but the null-conditional still covers
        // a ViewModel cleared since then.
        ViewModel?.WizardAborted -= ViewModel_HandleWizardAborted;

        // Releasing the sample control here is what stops test playback when the page is left or
        // unloaded.
        WizardAudioSampleControl.Uninitialize();

        // Cleared last so the next navigation or Loaded can subscribe and initialize again.
        _isSubscribedToViewModelEvents = false;
    }

    private void ViewModel_HandleWizardAborted(object sender, EventArgs e)
    {
        // Stops test playback on cancel while the page stays subscribed;
        // UnsubscribeFromViewModelEvents later calls Uninitialize a second time.
        WizardAudioSampleControl.Uninitialize();
    }
}
