/*
 * Code-behind for another wizard content page, whose constructor just loads the layout declared in
 * its XAML.
 */
using Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding;
using WinRT;

namespace Obvoto.Prompter.Views.Onboarding.Shared;

internal sealed partial class WizardPageVoiceSync : WizardContentPageBase
{
	public WizardPageVoiceSync()
	{
		InitializeComponent();
	}
}
