/*
 * Property control built on the shared base control; its only code loads the layout defined in its
 * XAML markup.
 */
using Microsoft.UI.Xaml.Controls.Primitives;

namespace Obvoto.WaveLink.Views.ObvotoDevicePage;

internal sealed partial class ObvotoDevicePropertyComboboxControl : ObvotoDevicePropertyBaseControl
{
    public ObvotoDevicePropertyComboboxControl()
    {
        InitializeComponent();
    }
}
