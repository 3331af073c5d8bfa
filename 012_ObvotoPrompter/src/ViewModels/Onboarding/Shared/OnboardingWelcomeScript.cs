using Obvoto.BaseClasses.WinUI.Localization;

namespace Obvoto.Prompter.ViewModels.Onboarding.Shared;

/// <summary>
/// Provides the Prompter onboarding welcome script text.
/// </summary>
internal static class OnboardingWelcomeScript
{
    /// <summary>
    /// Gets the resource-defined welcome script content.
    /// </summary>
    /// <returns>The localized speaker-notes script.</returns>
    internal static string GetContent() => LocalizedString.Get("Prompter_Onboarding_WelcomeScript");
}
