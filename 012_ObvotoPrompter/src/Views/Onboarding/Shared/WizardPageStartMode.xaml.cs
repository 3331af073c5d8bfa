/*
 * Lets the user pick the mode a prompter starts in. Each card's Checked handler passes its mode
 * through Select into the view model's SelectedStartContentMode, and public helpers turn the
 * prompter and the current selection into visibility and checked state.
 */
using Obvoto.Prompter.Datatypes.Devices;
using Obvoto.Prompter.ViewModels.Devices;
using Obvoto.Prompter.ViewModels.Onboarding.Shared;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls.Primitives;

namespace Obvoto.Prompter.Views.Onboarding.Shared;

internal sealed partial class WizardPageStartMode : PrompterContentModeWizardPageBase
{
    public const PrompterContentMode Display = PrompterContentMode.Display;
    public const PrompterContentMode Chat = PrompterContentMode.Chat;
    public const PrompterContentMode Script = PrompterContentMode.Script;

    public WizardPageStartMode()
    {
        InitializeComponent();
    }

    public Visibility DisplayModeVisibility(BasePrompterViewModel prompter)
    {
        // The Display card is collapsed unless the prompter lists Display among its content modes.
        return prompter.ContentModes.Contains(PrompterContentMode.Display) ? Visibility.Visible : Visibility.Collapsed;
    }

    /// <summary>
    /// A null selection matches no mode, so every card reads false until one is chosen.
    /// </summary>
    public bool IsSelected(PrompterContentMode? selectedMode, PrompterContentMode mode) => selectedMode == mode;

    public Visibility PictogramsVisibility(PrompterContentMode? selectedMode)
    {
        // Pictograms show only while nothing is selected.
        return selectedMode is not null ? Visibility.Collapsed : Visibility.Visible;
    }

    private void DisplayCard_Checked(object sender, RoutedEventArgs e) => Select(PrompterContentMode.Display);
    private void ChatCard_Checked(object sender, RoutedEventArgs e) => Select(PrompterContentMode.Chat);
    private void ScriptCard_Checked(object sender, RoutedEventArgs e) => Select(PrompterContentMode.Script);

    private void Select(PrompterContentMode mode)
    {
        // With no view model the choice is dropped.
        if (ViewModel is not null)
        {
            ViewModel.SelectedStartContentMode = mode;
        }
    }
}
