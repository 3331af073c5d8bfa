namespace Obvoto.Studio.ViewModels.Navigation;

/// <summary>
/// Pure decision logic for the prompter's DisplayLink gate and onboarding
/// wizard, kept as static predicates so the rules can be tested in isolation.
/// </summary>
internal static class PrompterOnboardingGate
{
    /// <summary>
    /// True only when the device supports DisplayLink AND the DisplayLink
    /// installation is still required.
    /// </summary>
    internal static bool RequiresDisplayLinkGate(bool supportsDisplayLink, bool isDisplayLinkInstallRequired)
        => supportsDisplayLink && isDisplayLinkInstallRequired;

    /// <summary>
    /// The wizard runs whenever the DisplayLink gate is not active AND
    /// onboarding has not been completed yet.
    /// </summary>
    internal static bool RequiresOnboardingWizard(bool isOnboarded, bool requiresDisplayLinkGate)
        => !requiresDisplayLinkGate && !isOnboarded;

    /// <summary>
    /// Asks the resolution whether it changes the frame, matching requests
    /// against the page type currently shown and the gated view model as
    /// navigation parameter.
    /// </summary>
    internal static bool ShouldReNavigateAfterDisplayLinkGate(
        StudioNavigationResolution resolution,
        Type? currentFramePageType,
        object gatedViewModel)
        => resolution.ChangesFrame(request =>
            request.PageType == currentFramePageType
            && request.Parameter == gatedViewModel);
}
