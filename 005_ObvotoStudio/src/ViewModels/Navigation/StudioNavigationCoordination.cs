/*
 * Converts a sidebar selection into the page type and parameter that a frame should navigate to.
 * Resolve first checks whether a selected prompter must go through the onboarding wizard, then
 * drops contexts whose page type is not a Page. It then builds a capture-device parameter or falls
 * back to the context's own view model. ChangesFrame lets the caller skip navigation when the
 * target is already shown.
 */
using CommunityToolkit.Mvvm.Input;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding;
using Obvoto.BaseClasses.WinUI.Ui.Navigation.Sidebar;
using Obvoto.Prompter.Navigation.Contexts;
using Obvoto.Prompter.ViewModels.Devices;
using Obvoto.Prompter.ViewModels.Onboarding;
using Obvoto.Studio.ViewModels.Navigation.Contexts;
using Obvoto.Studio.ViewModels.VideoDevice;
using Obvoto.Studio.Views.Navigation;
using Microsoft.UI.Xaml.Controls;

namespace Obvoto.Studio.ViewModels.Navigation;

/// <summary>
/// Pairs the page type with the object handed to the page as its navigation parameter.
/// </summary>
internal sealed record StudioNavigationRequest(Type PageType, object? Parameter);

internal sealed record StudioNavigationResolution(StudioNavigationRequest? Request, SidebarNavigationEntry? RedirectEntry)
{
    public static StudioNavigationResolution None { get; } = new(null, null);

    /// <summary>
    /// Returns false for None, since both members are null; a request counts only when the supplied
    /// predicate says it is not already displayed.
    /// </summary>
    public bool ChangesFrame(Func<StudioNavigationRequest, bool> isAlreadyShown)
    {
        return RedirectEntry is not null || Request is not null && !isAlreadyShown(Request);
    }
}

internal sealed class CaptureDeviceNavigationParameterFactory(MainViewModel mainViewModel)
    : ICaptureDeviceNavigationParameterFactory
{
    /// <summary>
    /// Each call asks MainViewModel for a new capture-device page view model, so repeated
    /// selections do not share one.
    /// </summary>
    public CaptureDeviceNavigationParameter Create(
        VideoDeviceViewModel videoDevice,
        IAsyncRelayCommand<string> openSettingsCommand)
    {
        return new CaptureDeviceNavigationParameter
        {
            ViewModel = mainViewModel.CreateCaptureDevicePageViewModel(videoDevice),
            OpenSettingsCommand = openSettingsCommand
        };
    }
}

internal sealed class StudioNavigationRequestFactory(
    ICaptureDeviceNavigationParameterFactory captureDeviceNavigationParameterFactory,
    ISettingsService settingsService,
    IPrompterWizardViewModelFactory prompterWizardViewModelFactory) : IStudioNavigationRequestFactory
{
    public StudioNavigationResolution Resolve(object? selectedItem, IAsyncRelayCommand<string> openSettingsCommand)
    {
        if (selectedItem is not SidebarNavigationEntry navigationEntry)
        {
            return StudioNavigationResolution.None;
        }

        var context = navigationEntry.Context;
        // The wizard check runs before the Page type check, so a prompter needing onboarding
        // reaches WizardHostPage whatever its context's PageType is.
        if (context is PrompterDeviceNavigationContext { ViewModel: BasePrompterViewModel prompter })
        {
            var onboarded = settingsService.GetIsDeviceOnboarded(prompter.SerialNumber);
            // Only an ObvotoPrompterViewModel can trigger the DisplayLink gate; any other prompter
            // leaves this false.
            var needsDisplayLinkGate = prompter is ObvotoPrompterViewModel obvotoPrompter
                && PrompterOnboardingGate.RequiresDisplayLinkGate(obvotoPrompter.SupportsDisplayLink, obvotoPrompter.IsDisplayLinkInstallRequired);
            if (PrompterOnboardingGate.RequiresOnboardingWizard(onboarded, needsDisplayLinkGate))
            {
                var wizardEngine = prompterWizardViewModelFactory.Create(prompter);
                return new StudioNavigationResolution(
                    new StudioNavigationRequest(typeof(WizardHostPage), wizardEngine),
                    null);
            }
        }

        // Contexts whose type cannot host a frame page resolve to None, so the frame is not
        // navigated.
        if (!typeof(Page).IsAssignableFrom(context.PageType))
        {
            return StudioNavigationResolution.None;
        }

        if (context is CaptureDeviceNavigationContext captureDeviceNavigationContext)
        {
            return new StudioNavigationResolution(
                new StudioNavigationRequest(
                    context.PageType,
                    captureDeviceNavigationParameterFactory.Create(
                        captureDeviceNavigationContext.VideoDevice,
                        openSettingsCommand)),
                null);
        }

        return new StudioNavigationResolution(new StudioNavigationRequest(context.PageType, context.ViewModel), null);
    }
}
