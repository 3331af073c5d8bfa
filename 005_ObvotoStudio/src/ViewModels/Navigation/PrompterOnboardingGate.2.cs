using System;
using Obvoto.Prompter.Navigation;

namespace Obvoto.Studio.ViewModels.Navigation;

/// <summary>
/// Classifies a navigation resolution for the Prompter onboarding gate. Kept static and HWND-free so the
/// flow-sensitive decision (including first launch with the driver missing) is
/// unit-testable without a running WinUI frame.
/// </summary>
internal static class PrompterOnboardingGate
{
    /// <summary>
    /// True when the Prompter page would navigate while ObvotoDisplayLink is missing — the destination is gated
    /// behind the install prompt instead. The install prompt is the onboarding step 0, so the Prompter flow is
    /// blocked at step 0 until the driver is installed; it chains the Prompter onboarding wizard on success.
    /// </summary>
    internal static bool RequiresDisplayLinkGate(bool supportsDisplayLink, bool isDisplayLinkInstallRequired)
        => supportsDisplayLink && isDisplayLinkInstallRequired;

    /// <summary>
    /// True when, after the driver gate, Prompter onboarding (the wizard) should still run — i.e. the Prompter
    /// page would be shown but the user has never onboarded. When the driver is missing we prompt first and the
    /// wizard chains after a successful install instead, so it is suppressed here.
    /// </summary>
    internal static bool RequiresOnboardingWizard(bool isOnboarded, bool requiresDisplayLinkGate)
        => !requiresDisplayLinkGate && !isOnboarded;

    /// <summary>
    /// True when a driver-gated navigation was replaced by a redirect or a stale frame-backfill resolution.
    /// The direct gate result carries both Request and RedirectEntry, so it must be treated as a redirect first.
    /// </summary>
    internal static bool ShouldReNavigateAfterDisplayLinkGate(
        StudioNavigationResolution resolution,
        Type? currentFramePageType,
        object gatedViewModel)
    {
        // Checked before the request because a direct gate result carries both a request and a
        // redirect entry.
        if (resolution.RedirectEntry is not null)
        {
            return true;
        }

        // Nothing left to navigate to, so the current frame stands.
        if (resolution.Request is not { } request)
        {
            return false;
        }

        // Re-navigate if the frame shows another page or the same page bound to a different
        // object; same type and same instance means it is already current.
        return request.PageType != currentFramePageType || !ReferenceEquals(request.Parameter, gatedViewModel);
    }
}
