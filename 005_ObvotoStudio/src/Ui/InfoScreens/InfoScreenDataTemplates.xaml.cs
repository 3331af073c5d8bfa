namespace Obvoto.Studio.Ui.InfoScreens;

/// <summary>
/// Collection of data templates for the different information screens (like permission issue, input signal issue, etc..).
/// </summary>
public partial class InfoScreenDataTemplates
{
    public InfoScreenDataTemplates()
    {
        // Loads the XAML and its compiled x:Bind code; templates are unusable before this runs.
        this.InitializeComponent();
    }
}
