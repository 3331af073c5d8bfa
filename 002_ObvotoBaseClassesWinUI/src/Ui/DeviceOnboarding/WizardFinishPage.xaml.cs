/*
 * Last page of the onboarding wizard. It takes the wizard engine from the navigation parameter and
 * builds its title and description from that engine's device info, using localized defaults where
 * the device gives no text.
 */
using Obvoto.BaseClasses.WinUI.Localization;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;

namespace Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding;

public sealed partial class WizardFinishPage : Page
{
    #region Properties
    public IWizardEngine? ViewModel { get; private set; }
    #endregion Properties

    #region Properties - Public
    /// <summary>
    /// Uses the device's own finish title when one is set. Otherwise it formats the localized
    /// template with the device name, which is inserted as empty text while no engine or device
    /// info exists.
    /// </summary>
    public string? Title => this.ViewModel?.DeviceInfo?.FinishPageTitle ??
	                        string.Format(LocalizedString.Get("OnboardingWizard_Finish_Title"),
		                        this.ViewModel?.DeviceInfo?.DeviceName);

    public string? Description => this.ViewModel?.DeviceInfo?.FinishPageDescription ??
	                              LocalizedString.Get("OnboardingWizard_Finish_Description");
    #endregion Properties - Public

    #region Constructor
    public WizardFinishPage()
    {
        this.InitializeComponent();
    }
    #endregion Constructor

    #region Methods - Protected
    protected override void OnNavigatedTo(NavigationEventArgs e)
    {
        base.OnNavigatedTo(e);

        // A parameter of another type leaves ViewModel unchanged.
        if (e.Parameter is IWizardEngine viewModel)
        {
            this.ViewModel = viewModel;
        }
    }

    protected override void OnNavigatedFrom(NavigationEventArgs e)
    {
        base.OnNavigatedFrom(e);
        // Clearing the engine releases the reference when the page is left.
        this.ViewModel = null;
    }
    #endregion Methods - Protected
}
