using Microsoft.UI.Xaml;

namespace Obvoto.WaveLink.Views.Resources;

/// <summary>
/// Toggle button for muting and unmuting.
/// </summary>
internal class MuteButton : IconToggleButton
{
    /// <summary>
    /// Initializes a new instance of the <see cref="MuteButton"/> class.
    /// </summary>
    public MuteButton()
    {
        // The checked glyph represents the muted state.
        this.IconGlyphChecked = "\uF090";
        this.IconGlyphUnchecked = "\uF08A";
        // Both resources must exist in application resources; a missing key throws when the button
        // is created.
        this.IconStyle = (Style)App.Current.Resources["ObvotoFontIconM"];
        this.Style = (Style)App.Current.Resources["IconToggleButtonMStyle"];
    }
}
