/*
 * Base user control that gives derived lighting effect controls one bindable ViewModel dependency
 * property, so markup can pass a lighting view model into whichever derived control it shows.
 */
namespace Obvoto.WaveLink.Views.ObvotoDevicePage.Lighting;

using Microsoft.UI.Xaml;
using ViewModels.ObvotoDevice;

internal class LightingEffectControlBase : Microsoft.UI.Xaml.Controls.UserControl
{
    /// <summary>
    /// The default is null, so ViewModel reads as null until markup or code assigns a view model.
    /// </summary>
    public static readonly DependencyProperty ViewModelProperty =
        DependencyProperty.Register(
            name: nameof(ViewModel),
            propertyType: typeof(ObvotoDeviceLightingPropertiesViewModel),
            ownerType: typeof(LightingEffectControlBase),
            typeMetadata: new PropertyMetadata(defaultValue: null));

    public ObvotoDeviceLightingPropertiesViewModel ViewModel
    {
        get => (ObvotoDeviceLightingPropertiesViewModel)GetValue(ViewModelProperty);
        set => SetValue(ViewModelProperty, value);
    }
}
