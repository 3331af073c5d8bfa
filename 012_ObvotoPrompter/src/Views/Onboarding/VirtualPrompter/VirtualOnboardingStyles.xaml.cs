namespace Obvoto.Prompter.Views.Onboarding.VirtualPrompter;

/// <summary>
/// Shared ResourceDictionary for virtual prompter onboarding visuals.
/// </summary>
internal sealed partial class VirtualOnboardingStyles
{
    public VirtualOnboardingStyles()
    {
        // Loads this dictionary's resources from its XAML markup.
        this.InitializeComponent();
    }
}
