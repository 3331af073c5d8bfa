/*
 * Builds WizardViewModel instances from the notification center, dispatcher wrapper and audio
 * mixer held by this factory, together with a new audio-state coordinator and logger for each
 * wizard. Both overloads wire the coordinator to the device's type and properties view model; they
 * differ only in which device object the wizard receives.
 */
using Obvoto.BaseClasses.WinUI.Notifications;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.WaveLink.AppLogic.Services.AudioMixing;
using Obvoto.WaveLink.Services.Onboarding;
using Obvoto.WaveLink.ViewModels.ObvotoDevice;

namespace Obvoto.WaveLink.ViewModels.Onboarding.Device;

public class WizardViewModelFactory(
    NotificationCenterViewModel notificationCenterViewModel,
    IDispatcherQueueWrapper dispatcherQueueWrapper,
    IAudioMixer audioMixer,
    ILoggerFactory loggerFactory) : IWizardViewModelFactory
{
    private readonly NotificationCenterViewModel _notificationCenterViewModel = notificationCenterViewModel;
    private readonly IDispatcherQueueWrapper _dispatcherQueueWrapper = dispatcherQueueWrapper;
    private readonly IAudioMixer _audioMixer = audioMixer;
    private readonly ILoggerFactory _loggerFactory = loggerFactory;

    public WizardViewModel Create(WizardDeviceConfiguration wizardDeviceInfo, ObvotoDeviceViewModel obvotoDeviceViewModel, OnboardingWizardMode onboardingWizardMode = OnboardingWizardMode.Default)
    {
        // A new coordinator is made on every call, so two wizards never share one coordinator
        // instance.
        IWizardAudioStateCoordinator wizardAudioStateCoordinator = new WizardAudioStateCoordinator(_audioMixer, obvotoDeviceViewModel.WaveDeviceType, obvotoDeviceViewModel.ObvotoDevicePropertiesViewModel);

        return new(wizardDeviceInfo,
            obvotoDeviceViewModel,
            onboardingWizardMode,
            _notificationCenterViewModel,
            _dispatcherQueueWrapper,
            wizardAudioStateCoordinator,
            _loggerFactory.CreateLogger<WizardViewModel>());
    }

    public WizardViewModel Create(WizardDeviceConfiguration wizardDeviceInfo, ObvotoDeviceXLRProViewModel obvotoDeviceXLRProViewModel, OnboardingWizardMode onboardingWizardMode = OnboardingWizardMode.Default)
    {
        // The coordinator is built from the inner ObvotoDeviceViewModel, while the wizard is
        // handed the XLR Pro wrapper itself, which selects the WizardViewModel constructor that
        // takes that wrapper.
        ObvotoDeviceViewModel obvotoDeviceViewModel = obvotoDeviceXLRProViewModel.ObvotoDeviceViewModel;
        IWizardAudioStateCoordinator wizardAudioStateCoordinator = new WizardAudioStateCoordinator(_audioMixer, obvotoDeviceViewModel.WaveDeviceType, obvotoDeviceViewModel.ObvotoDevicePropertiesViewModel);

        return new(wizardDeviceInfo,
            obvotoDeviceXLRProViewModel,
            onboardingWizardMode,
            _notificationCenterViewModel,
            _dispatcherQueueWrapper,
            wizardAudioStateCoordinator,
            _loggerFactory.CreateLogger<WizardViewModel>());
    }
}
