// Stand-in for the CommunityToolkit.WinUI packages, which no registry reached here serves (README.md): a row of
// mutually exclusive items, on ListView with single selection.
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace CommunityToolkit.WinUI.Controls;

public partial class Segmented : ListView
{
    public Segmented()
    {
        SelectionMode = ListViewSelectionMode.Single;
    }

    protected override DependencyObject GetContainerForItemOverride() => new SegmentedItem();

    protected override bool IsItemItsOwnContainerOverride(object item) => item is SegmentedItem;
}
