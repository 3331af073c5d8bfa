/*
 * Loads its XAML markup and otherwise relies on the base class for its ViewModel property.
 */
namespace Obvoto.WaveLink.Views.ObvotoDevicePage.Lighting;

internal sealed partial class HorizonEffectControl : LightingEffectControlBase
{
    public HorizonEffectControl()
    {
        InitializeComponent();
    }
}
