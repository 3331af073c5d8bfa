/*
 * Builds a wizard engine bound to the given prompter view model.
 */
using Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding;
using Obvoto.Prompter.ViewModels.Devices;

namespace Obvoto.Prompter.ViewModels.Onboarding;

internal interface IPrompterWizardViewModelFactory
{
    IWizardEngine Create(BasePrompterViewModel prompterViewModel);
}
