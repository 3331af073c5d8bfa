/*
 * Lighting-effect control whose constructor only loads the layout declared in its XAML markup.
 */
namespace Obvoto.WaveLink.Views.ObvotoDevicePage.Lighting
{
    internal sealed partial class WatercolorEffectControl : LightingEffectControlBase
    {
        public WatercolorEffectControl()
        {
            // Builds the XAML-declared elements; they don't exist until this runs.
            this.InitializeComponent();
        }
    }
}
