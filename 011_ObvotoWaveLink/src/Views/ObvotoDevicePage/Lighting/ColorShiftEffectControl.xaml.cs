/*
 * Lighting effect control whose own code only loads its XAML layout.
 */
namespace Obvoto.WaveLink.Views.ObvotoDevicePage.Lighting
{
    internal sealed partial class ColorShiftEffectControl : LightingEffectControlBase
    {
        public ColorShiftEffectControl()
        {
            // Must run before any XAML-declared element is used.
            this.InitializeComponent();
        }
    }
}
