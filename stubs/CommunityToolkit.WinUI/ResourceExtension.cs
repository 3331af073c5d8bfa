// Stand-in for the CommunityToolkit.WinUI packages, which no registry reached here serves (README.md): the markup
// extension {Resource ID=...}, which gives the string of that name from the application's resources (resources.pri).
using Microsoft.UI.Xaml.Markup;
using Microsoft.Windows.ApplicationModel.Resources;

namespace CommunityToolkit.WinUI;

[MarkupExtensionReturnType(ReturnType = typeof(string))]
public sealed class ResourceExtension : MarkupExtension
{
    public string ID { get; set; } = string.Empty;

    protected override object ProvideValue() => new ResourceLoader().GetString(ID);
}
