namespace Obvoto.WaveLink.Views.ObvotoDevicePage {
    
    
    /// <summary>
    /// ObvotoDevicePageResources.
    /// </summary>
    internal sealed partial class ObvotoDevicePageResources : global::Microsoft.UI.Xaml.ResourceDictionary {
        
        /// <summary>
        /// ObvotoDevicePageResources.
        /// </summary>
        public ObvotoDevicePageResources()
        {
            this.InitializeComponent();
        }
    }
}
