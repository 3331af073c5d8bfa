namespace Obvoto.WaveLink.Views.ObvotoDevicePage.Lighting
{
    internal sealed partial class ElmetecVoxaraLightingTab : global::Obvoto.WaveLink.Views.ObvotoDevicePage.ObvotoDevicePropertyBaseControl
    {
        [global::CommunityToolkit.Mvvm.Input.RelayCommand]
        private async global::System.Threading.Tasks.Task OpenMuralsHelpAsync() => await global::Microsoft.Extensions.DependencyInjection.ServiceProviderServiceExtensions.GetRequiredService<global::Obvoto.BaseClasses.WinUI.Services.IObvotoLinkService>((global::System.IServiceProvider)global::Obvoto.BaseClasses.WinUI.ApplicationBase.Current.Services).LaunchAsync("ewlhelp_murals");

        /// <summary>
        /// ElmetecVoxaraLightingTab
        /// </summary>
        public ElmetecVoxaraLightingTab()
        {
            this.InitializeComponent();
        }
    }
}
