/*
 * Gives the lighting effect toggle button a parameterless constructor that calls
 * InitializeComponent, so the markup-defined parts are loaded before the button is used.
 */
#pragma warning disable CS1591
namespace Obvoto.WaveLink.Views.ObvotoDevicePage.Lighting;

using global::WinRT;
using Microsoft.UI.Xaml.Markup;

internal partial class LightingEffectToggleButton : global::Microsoft.UI.Xaml.Controls.Primitives.ToggleButton, global::Microsoft.UI.Xaml.Markup.IComponentConnector
{
    public LightingEffectToggleButton()
    {
        this.InitializeComponent();
    }
}

#pragma warning restore CS1591
