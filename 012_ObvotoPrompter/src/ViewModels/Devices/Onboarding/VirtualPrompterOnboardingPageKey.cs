namespace Obvoto.Prompter.ViewModels.Devices.Onboarding;

/// <summary>
/// Identifies onboarding wizard pages independently from their UI types.
/// </summary>
internal enum VirtualPrompterOnboardingPageKey
{
    /// <summary>
    /// The onboarding page for selecting the Prompter mode.
    /// </summary>
    ModeSelection,

    /// <summary>
    /// The Notch onboarding preview page.
    /// </summary>
    Preview
}
