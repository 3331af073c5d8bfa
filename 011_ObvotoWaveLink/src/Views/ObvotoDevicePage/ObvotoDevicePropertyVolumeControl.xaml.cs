/*
 * A partial, XAML-backed control deriving from PropertyBaseControl; its constructor only loads its
 * markup.
 */
using Obvoto.WaveLink.Views.Resources.Properties;

namespace Obvoto.WaveLink.Views.ObvotoDevicePage
{
    internal sealed partial class ObvotoDevicePropertyVolumeControl : PropertyBaseControl
    {
        public ObvotoDevicePropertyVolumeControl()
        {
            this.InitializeComponent();
        }
    }
}
