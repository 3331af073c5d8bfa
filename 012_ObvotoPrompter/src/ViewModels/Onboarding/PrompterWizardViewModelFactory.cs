/*
 * Chooses the onboarding wizard engine for a prompter. A virtual prompter gets the virtual wizard,
 * wired to the page-type registry's type and key lookups. Any other prompter gets the standard
 * wizard together with the injected settings service.
 */
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding;
using Obvoto.Prompter.ViewModels.Devices;
using Obvoto.Prompter.Views.Onboarding.VirtualPrompter;

namespace Obvoto.Prompter.ViewModels.Onboarding;

/// <summary>
/// Creates onboarding wizard view models from Prompter-specific services and factories.
/// </summary>
internal sealed class PrompterWizardViewModelFactory(ISettingsService settingsService) : IPrompterWizardViewModelFactory
{
    private readonly ISettingsService _settingsService = settingsService;

    public IWizardEngine Create(BasePrompterViewModel prompterViewModel)
    {
        if (prompterViewModel is VirtualPrompterViewModel virtualPrompterViewModel)
        {
            return new VirtualPrompter.WizardViewModel(
                virtualPrompterViewModel,
                WizardPageTypeRegistry.GetPageType,
                WizardPageTypeRegistry.GetPageKey);
        }

        // This is the fallback for every prompter that is not a VirtualPrompterViewModel.
        return new Prompter.WizardViewModel(prompterViewModel, _settingsService);
    }
}
