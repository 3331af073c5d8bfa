/*
 * Toggle button that carries an icon glyph string as a dependency property, so markup can bind or
 * style the glyph.
 */
namespace Obvoto.WaveLink.Views.ObvotoDevicePage.Lighting;

using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls.Primitives;

internal sealed partial class LightingEffectToggleButton : ToggleButton
{
    /// <summary>
    /// The default is string.Empty rather than null, so the getter returns an empty string when no
    /// glyph is set.
    /// </summary>
    public static readonly DependencyProperty IconGlyphProperty =
        DependencyProperty.Register(
            name: nameof(IconGlyph),
            propertyType: typeof(string),
            ownerType: typeof(LightingEffectToggleButton),
            typeMetadata: new PropertyMetadata(defaultValue: string.Empty));

    public LightingEffectToggleButton()
    {
        InitializeComponent();
    }

    /// <summary>
    /// XAML bindings set the dependency property directly, so any logic added to this setter would
    /// not run for bound values.
    /// </summary>
    public string IconGlyph
    {
        get => (string)GetValue(IconGlyphProperty);
        set => SetValue(IconGlyphProperty, value);
    }
}
