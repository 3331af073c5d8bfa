/*
 * Code-behind for a lighting effect control whose constructor only loads its XAML-defined layout.
 */
using Microsoft.UI.Xaml.Controls;

namespace Obvoto.WaveLink.Views.ObvotoDevicePage.Lighting;

internal sealed partial class RainbowEffectControl : LightingEffectControlBase
{
    public RainbowEffectControl()
    {
        InitializeComponent();
    }
}
