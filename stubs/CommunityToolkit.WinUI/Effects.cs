// Stand-in for the CommunityToolkit.WinUI packages, which no registry reached here serves (README.md): the Shadow attached property.
using Microsoft.UI.Xaml;

namespace CommunityToolkit.WinUI;

public static class Effects
{
    public static readonly DependencyProperty ShadowProperty = DependencyProperty.RegisterAttached(
        "Shadow", typeof(AttachedShadowBase), typeof(Effects), new PropertyMetadata(null));

    public static AttachedShadowBase GetShadow(FrameworkElement element) => (AttachedShadowBase)element.GetValue(ShadowProperty);

    public static void SetShadow(FrameworkElement element, AttachedShadowBase value) => element.SetValue(ShadowProperty, value);
}
