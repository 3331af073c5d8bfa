/*
 * Gives the dialog a parameterless constructor that calls InitializeComponent, so its
 * markup-defined content is loaded and connected on creation.
 */
#pragma warning disable CS1591
namespace Obvoto.WaveLink.Views.AudioDevices;

using global::WinRT;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Markup;

public partial class OutputDevicePriorityDialog : global::Microsoft.UI.Xaml.Markup.IComponentConnector
{
    public OutputDevicePriorityDialog()
    {
        this.InitializeComponent();
    }
}

#pragma warning restore CS1591
