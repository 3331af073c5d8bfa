using CommunityToolkit.Mvvm.Messaging;
using Obvoto.BaseClasses.WinUI.Dialog.DialogCancelling;
using Obvoto.WaveLink.AppLogic;
using Obvoto.WaveLink.AppLogic.Models.AudioChannels;
using Obvoto.WaveLink.AppLogic.Models.IODevices.Input;
using Obvoto.WaveLink.AppLogic.WaveLink.AppSettings;
using Obvoto.WaveLink.ViewModels;
using Obvoto.WaveLink.ViewModels.Dialogs;

namespace Obvoto.WaveLink.Views.Onboarding;

/// <summary>
/// Tells the auto-gain wizard whether onboarding or a device page opened it.
/// </summary>
public enum AutoGainWizardContext
{
	OnboardingWizard,
	ObvotoDevicePage
}
