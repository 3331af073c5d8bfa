/*
 * Resource dictionary backed by XAML; the constructor only loads the markup.
 */
using Microsoft.UI.Xaml;

namespace Obvoto.Prompter.Views.Onboarding.Shared;

internal sealed partial class OnboardingModeCardStyles : ResourceDictionary
{
    public OnboardingModeCardStyles()
    {
        InitializeComponent();
    }
}
