/*
 * A checkbox control that loads its XAML layout and inherits its base's bindable view model.
 */
namespace Obvoto.WaveLink.Views.ObvotoDevicePage;

internal sealed partial class ObvotoDevicePropertyCheckboxControl : ObvotoDevicePropertyBaseControl
{
    public ObvotoDevicePropertyCheckboxControl()
    {
        InitializeComponent();
    }
}
