// Stand-in for the CommunityToolkit.WinUI packages, which no registry reached here serves (README.md): one item of a Segmented,
// a ListViewItem with an icon.
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace CommunityToolkit.WinUI.Controls;

public partial class SegmentedItem : ListViewItem
{
    public static readonly DependencyProperty IconProperty = DependencyProperty.Register(
        nameof(Icon), typeof(IconElement), typeof(SegmentedItem), new PropertyMetadata(null));

    public IconElement Icon
    {
        get => (IconElement)GetValue(IconProperty);
        set => SetValue(IconProperty, value);
    }
}
