using Microsoft.UI.Xaml.Markup;
using System.Runtime.CompilerServices;

namespace Obvoto.Prompter.Views.Onboarding.VirtualPrompter;

/// <summary>
/// Resource dictionary with the styles for the virtual prompter onboarding screens.
/// </summary>
internal sealed partial class VirtualOnboardingStyles : Microsoft.UI.Xaml.ResourceDictionary
{
    /// <summary>
    /// Construct through this constructor so the styles from the paired markup file are loaded
    /// before the dictionary is merged.
    /// </summary>
    public VirtualOnboardingStyles()
    {
        // Without this call the dictionary stays empty and no onboarding styles resolve.
        InitializeComponent();
    }
}
