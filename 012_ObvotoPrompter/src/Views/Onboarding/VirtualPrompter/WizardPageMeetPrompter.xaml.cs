/*
 * Wizard page code-behind that switches the prompter view model into script-content mode when its
 * grid finishes loading.
 */
using Obvoto.BaseClasses.WinUI.Ui.Resources;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using WinRT;

namespace Obvoto.Prompter.Views.Onboarding.VirtualPrompter;

internal sealed partial class WizardPageMeetPrompter : WizardPageBase
{
	public WizardPageMeetPrompter()
	{
		InitializeComponent();
	}

	private void Grid_Loaded(object sender, RoutedEventArgs e)
	{
		// With no view model there is nothing to update, so the handler returns.
		if (ViewModel is null)
		{
			return;
		}

		ViewModel.Prompter.IsScriptContentModeSelected = true;
	}
}
