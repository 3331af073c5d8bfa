/*
 * Holds the wizard engine passed as the navigation parameter while this WinUI page is shown, and
 * releases it when the page is left.
 */
namespace Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding
{
    public sealed partial class WizardFirmwareUpdatePage : global::Microsoft.UI.Xaml.Controls.Page
    {
        public IWizardEngine ViewModel { get; private set; }

        public WizardFirmwareUpdatePage()
        {
            InitializeComponent();
        }

        protected override void OnNavigatedTo(global::Microsoft.UI.Xaml.Navigation.NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);
            // A null or non-engine parameter leaves ViewModel unchanged, which is null after a
            // prior navigation away.
            if (e.Parameter is IWizardEngine viewModel)
            {
                ViewModel = viewModel;
            }
        }

        protected override void OnNavigatedFrom(global::Microsoft.UI.Xaml.Navigation.NavigationEventArgs e)
        {
            base.OnNavigatedFrom(e);
            // Clears the engine so the page keeps no reference once it is left.
            ViewModel = null;
        }
    }
}
