namespace Obvoto.Prompter.Views.Onboarding.VirtualPrompter;

/// <summary>
/// Page for choosing between Floating and Notch prompter modes.
/// </summary>
internal sealed partial class WizardPageModeSelection : WizardPageBase
{
    /// <summary>
    /// Initializes a new instance of the <see cref="WizardPageModeSelection"/> class.
    /// </summary>
    public WizardPageModeSelection()
    {
        // Loads the XAML and wires the x:Bind bindings; until it runs, the named radio buttons
        // stay null.
        this.InitializeComponent();
    }
}
