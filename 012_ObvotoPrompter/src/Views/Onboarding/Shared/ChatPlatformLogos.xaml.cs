/*
 * Markup-only user control; the code-behind just loads its XAML.
 */
using Microsoft.UI.Xaml.Controls;

namespace Obvoto.Prompter.Views.Onboarding.Shared;

internal sealed partial class ChatPlatformLogos : UserControl
{
    public ChatPlatformLogos()
    {
        InitializeComponent();
    }
}
