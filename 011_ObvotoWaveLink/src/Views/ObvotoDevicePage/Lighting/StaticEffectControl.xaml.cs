/*
 * Defines a XAML-backed static lighting effect control, built on LightingEffectControlBase, whose
 * only code loads its markup.
 */
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;

namespace Obvoto.WaveLink.Views.ObvotoDevicePage.Lighting;

/// <summary>
/// Control for the lighting presets static.
/// </summary>
internal sealed partial class StaticEffectControl : LightingEffectControlBase
{
    public StaticEffectControl()
    {
        // Loads the paired XAML, so any code added here that uses named elements must come after
        // this call.
        InitializeComponent();
    }
}
