/*
 * Partial control class whose constructor builds the content declared in its XAML markup, with its
 * other behavior inherited from LightingEffectControlBase.
 */
namespace Obvoto.WaveLink.Views.ObvotoDevicePage.Lighting {
    /// <summary>
    /// ElmetecVoxaraLightingEffectSelectionControl
    /// </summary>
    internal sealed partial class ElmetecVoxaraLightingEffectSelectionControl : global::Obvoto.WaveLink.Views.ObvotoDevicePage.Lighting.LightingEffectControlBase
    {
        public ElmetecVoxaraLightingEffectSelectionControl()
        {
            // InitializeComponent loads the markup; without it the control would have no visual
            // content and its named elements would stay null.
            this.InitializeComponent();
        }
    }
}
