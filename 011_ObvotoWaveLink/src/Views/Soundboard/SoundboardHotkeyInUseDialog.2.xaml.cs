/*
 * Gives the dialog a parameterless constructor that calls InitializeComponent, so its
 * markup-defined content is loaded on creation.
 */
#pragma warning disable CS1591
namespace Obvoto.WaveLink.Views.Soundboard;

using global::WinRT;
using Microsoft.UI.Xaml.Markup;

public partial class SoundboardHotkeyInUseDialog : global::Microsoft.UI.Xaml.Markup.IComponentConnector
{
    public SoundboardHotkeyInUseDialog()
    {
        this.InitializeComponent();
    }
}

#pragma warning restore CS1591
