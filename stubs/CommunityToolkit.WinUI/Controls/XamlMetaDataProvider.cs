// Stand-in for the CommunityToolkit.WinUI packages, which no registry reached here serves (README.md): the XAML
// metadata provider that the Segmented package's XAML compiler output holds. The parts' own XamlTypeInfo describes
// the toolkit types they use, so this one knows no type and answers null.
using Microsoft.UI.Xaml.Markup;

namespace CommunityToolkit.WinUI.Controls.SegmentedRns.CommunityToolkit_WinUI_Controls_Segmented_XamlTypeInfo;

public sealed partial class XamlMetaDataProvider : IXamlMetadataProvider
{
    public IXamlType? GetXamlType(Type type) => null;

    public IXamlType? GetXamlType(string fullName) => null;

    public XmlnsDefinition[] GetXmlnsDefinitions() => [];
}
