namespace Obvoto.Studio.Ui;

using Obvoto.Studio.Common.Ui;
using Microsoft.UI.Xaml;

/// <summary>
///     A common data templates.
/// </summary>
public partial class CommonDataTemplates : ResourceDictionary
{
    /// <summary>
    /// Loads the XAML markup; without this call the dictionary has no templates.
    /// </summary>
    public CommonDataTemplates() => this.InitializeComponent();
}
