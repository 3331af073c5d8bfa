/*
 * Gives device-page property controls a view-model property that XAML bindings can set and
 * observe, because it is backed by a registered dependency property rather than a plain field.
 */
using Obvoto.WaveLink.Views.Resources.Properties;
using Microsoft.UI.Xaml;

namespace Obvoto.WaveLink.Views.ObvotoDevicePage;

internal class ObvotoDevicePropertyBaseControl : PropertyBaseControl
{
    /// <summary>
    /// Null metadata leaves the default at null and attaches no change callback.
    /// </summary>
    public static readonly DependencyProperty ObvotoDeviceViewModelProperty = DependencyProperty.Register(nameof(ObvotoDeviceViewModel), typeof(ViewModels.ObvotoDevice.ObvotoDeviceViewModel), typeof(ObvotoDevicePropertyBaseControl), null);

    public ViewModels.ObvotoDevice.ObvotoDeviceViewModel ObvotoDeviceViewModel
    {
        get => (ViewModels.ObvotoDevice.ObvotoDeviceViewModel)GetValue(ObvotoDeviceViewModelProperty);
        set => SetValue(ObvotoDeviceViewModelProperty, value);
    }
}
