/*
 * Gives the loading user control a parameterless constructor that calls InitializeComponent, so
 * its markup content is built on creation.
 */
#pragma warning disable CS1591
namespace Obvoto.WaveLink.Views;

using global::WinRT;
using Microsoft.UI.Xaml.Markup;

internal partial class LoadingContent : global::Microsoft.UI.Xaml.Controls.UserControl, global::Microsoft.UI.Xaml.Markup.IComponentConnector
{
    public LoadingContent()
    {
        this.InitializeComponent();
    }
}

#pragma warning restore CS1591
