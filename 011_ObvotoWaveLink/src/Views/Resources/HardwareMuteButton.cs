/*
 * Preconfigures an IconToggleButton with fixed glyphs for the checked and unchecked states, plus
 * icon and button styles taken from application resources.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Obvoto.WaveLink.Views.Resources;

internal class HardwareMuteButton : IconToggleButton
{
    public HardwareMuteButton()
    {
        IconGlyphChecked = "\uEE70";
        IconGlyphUnchecked = "\uEE6C";
        IconStyle = (Style)Microsoft.UI.Xaml.Application.Current.Resources["ObvotoFontIconM"];
        Style = (Style)Microsoft.UI.Xaml.Application.Current.Resources["IconToggleButtonMStyle"];
    }
}
