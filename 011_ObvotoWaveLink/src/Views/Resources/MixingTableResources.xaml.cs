/*
 * Code-behind for a XAML resource dictionary whose constructor loads its markup.
 */
using Obvoto.WaveLink.ViewModels.MixingTable;
using Microsoft.UI.Xaml;

namespace Obvoto.WaveLink.Views.Resources;

internal sealed partial class MixingTableResources : ResourceDictionary
{
    public MixingTableResources()
    {
        // Without this call, none of the XAML-defined resources are added.
        InitializeComponent();
    }
}
