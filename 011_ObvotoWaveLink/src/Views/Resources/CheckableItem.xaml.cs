/*
 * Gives the item a parameterless constructor that calls InitializeComponent, so its markup-defined
 * content is loaded and connected on creation.
 */
#pragma warning disable CS1591
namespace Obvoto.WaveLink.Views.Resources;

using global::WinRT;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Markup;

internal partial class CheckableItem : global::Microsoft.UI.Xaml.Markup.IComponentConnector
{
    public CheckableItem()
    {
        this.InitializeComponent();
    }
}

#pragma warning restore CS1591
