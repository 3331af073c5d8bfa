/*
 * Creates WizardViewModel instances and supplies the notification center and dispatcher queue
 * wrapper it was constructed with, so callers pass only the device info, the device view model and
 * the mode. Every wizard it creates shares those two instances, and the mode defaults to Default
 * as in the interface.
 */
using Obvoto.BaseClasses.WinUI.Notifications;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.WaveLink.ViewModels.ObvotoDevice;

namespace Obvoto.WaveLink.Views.Onboarding;

public class WizardViewModelFactory : IWizardViewModelFactory
{
    private readonly IDispatcherQueueWrapper _dispatcherQueueWrapper;
    private readonly NotificationCenterViewModel _notificationCenterViewModel;

    public WizardViewModelFactory(NotificationCenterViewModel notificationCenterViewModel,
        IDispatcherQueueWrapper dispatcherQueueWrapper)
    {
        _notificationCenterViewModel = notificationCenterViewModel;
        _dispatcherQueueWrapper = dispatcherQueueWrapper;
    }

    public WizardViewModel Create(WizardDeviceInfo wizardDeviceInfo, ObvotoDeviceViewModel obvotoDeviceViewModel,
        OnboardingWizardMode onboardingWizardMode = OnboardingWizardMode.Default)
    {
        return new WizardViewModel(wizardDeviceInfo, obvotoDeviceViewModel, onboardingWizardMode,
            _notificationCenterViewModel, _dispatcherQueueWrapper);
    }
}
