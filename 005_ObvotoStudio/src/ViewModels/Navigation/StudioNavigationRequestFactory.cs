/*
 * Turns a selected navigation item into a page request. Prompter entries are checked against the
 * onboarding gate first; if it calls for the wizard, they go to the wizard host page. Any other
 * entry with a Page type navigates with either a capture device parameter or its own view model.
 * Every result leaves the redirect entry null.
 */
using CommunityToolkit.Mvvm.Input;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.WinUI.DataTypes;
using Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding;
using Obvoto.Prompter.Navigation.Contexts;
using Obvoto.Prompter.ViewModels.Devices;
using Obvoto.Prompter.ViewModels.Onboarding;
using Obvoto.Studio.ViewModels.Navigation.Contexts;
using Microsoft.UI.Xaml.Controls;

namespace Obvoto.Studio.ViewModels.Navigation;

internal sealed class StudioNavigationRequestFactory(
    ICaptureDeviceNavigationParameterFactory captureDeviceNavigationParameterFactory,
    ISettingsService settingsService,
    IPrompterWizardViewModelFactory prompterWizardViewModelFactory)
    : IStudioNavigationRequestFactory
{
    public StudioNavigationResolution Resolve(
        object? selectedItem,
        IAsyncRelayCommand<string> openSettingsCommand)
    {
        // Selections that are not navigation entries, including null, return None, so neither the
        // page nor the selection changes.
        if (selectedItem is not INavigationEntry entry)
            return StudioNavigationResolution.None;

        var context = entry.Context;

        if (context is PrompterDeviceNavigationContext
            {
                ViewModel: BasePrompterViewModel prompterViewModel
            })
        {
            // The DisplayLink gate applies only to Obvoto prompters; other prompter view models
            // never enable it.
            var displayLinkGateEnabled = prompterViewModel is ObvotoPrompterViewModel obvotoPrompterViewModel
                && PrompterOnboardingGate.RequiresDisplayLinkGate(
                    obvotoPrompterViewModel.SupportsDisplayLink,
                    obvotoPrompterViewModel.IsDisplayLinkInstallRequired);
            var isOnboarded = settingsService.GetIsDeviceOnboarded(prompterViewModel.SerialNumber);

            // When the gate does not require the wizard, control falls through to the normal page
            // checks below, as for any other entry.
            if (PrompterOnboardingGate.RequiresOnboardingWizard(isOnboarded, displayLinkGateEnabled))
            {
                var wizardEngine = prompterWizardViewModelFactory.Create(prompterViewModel);

                return new StudioNavigationResolution(
                    new StudioNavigationRequest(typeof(WizardHostPage), wizardEngine),
                    RedirectEntry: null);
            }
        }

        // A page type that is null or not derived from Page returns None. This runs after the
        // wizard branch, so the wizard redirect does not depend on the entry's page type.
        if (!typeof(Page).IsAssignableFrom(context.PageType))
            return StudioNavigationResolution.None;

        if (context is CaptureDeviceNavigationContext captureDeviceContext)
        {
            return new StudioNavigationResolution(
                new StudioNavigationRequest(
                    captureDeviceContext.PageType,
                    captureDeviceNavigationParameterFactory.Create(captureDeviceContext.VideoDevice, openSettingsCommand)),
                RedirectEntry: null);
        }

        // Every other entry passes its context view model directly as the navigation parameter.
        return new StudioNavigationResolution(
            new StudioNavigationRequest(context.PageType, context.ViewModel),
            RedirectEntry: null);
    }
}
