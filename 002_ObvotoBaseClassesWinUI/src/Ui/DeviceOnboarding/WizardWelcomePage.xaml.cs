using Obvoto.BaseClasses.WinUI.Localization;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;
using System.Diagnostics.CodeAnalysis;

namespace Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding;

/// <summary>
///     The welcome screen of the device onboarding flow.
/// </summary>
[SuppressMessage("ReSharper", "InconsistentNaming")]
#pragma warning disable IDE1006 // Naming Styles
[SuppressMessage("Naming", "CA1708:Identifiers should differ by more than case")]
[SuppressMessage("Naming", "CA1707:Identifiers should not contain underscores")]
public sealed partial class WizardWelcomePage :
    Page
{
    /// <summary>
    ///     The wizard engine driving this page.
    /// </summary>
    public IWizardEngine? ViewModel { get; private set; }

    /// <summary>
    ///     Title of the page.
    /// </summary>
    public string Title => string.Format(LocalizedString.Get("OnboardingWizard_SetupDevice_Title"), ViewModel?.DeviceInfo?.DeviceName);

    /// <summary>
    ///     Creates a new instance of <see cref="WizardWelcomePage" />.
    /// </summary>
    public WizardWelcomePage()
    {
        // Builds the x:Bind bindings, which read ViewModel and Title, both still null-backed until
        // navigation sets the engine.
        InitializeComponent();
    }

    /// <inheritdoc />
    protected override void OnNavigatedTo(NavigationEventArgs e)
    {
        base.OnNavigatedTo(e);
        // A parameter that is not an IWizardEngine leaves ViewModel unchanged, so the bindings
        // keep whatever it held before, which is null after leaving the page.
        if (e.Parameter is IWizardEngine viewModel)
        {
            ViewModel = viewModel;
        }
    }

    /// <inheritdoc />
    protected override void OnNavigatedFrom(NavigationEventArgs e)
    {
        base.OnNavigatedFrom(e);
        // Dropping the engine on leaving lets the page release it; a later visit must pass it
        // again as the navigation parameter.
        ViewModel = null;
    }
}
#pragma warning restore IDE1006 // Naming Styles
