/*
 * A sealed LightingEffectControlBase subclass whose only added behavior is calling
 * InitializeComponent when it is constructed.
 */
namespace Obvoto.WaveLink.Views.ObvotoDevicePage.Lighting
{
    internal sealed partial class ColorPulseEffectControl : global::Obvoto.WaveLink.Views.ObvotoDevicePage.Lighting.LightingEffectControlBase
    {
        public ColorPulseEffectControl()
        {
            InitializeComponent();
        }
    }
}
