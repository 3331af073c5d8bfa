/*
 * Wizard page whose constructor builds its XAML layout and which exposes one command that opens a
 * help target through the link service.
 */
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.Input;
using Obvoto.BaseClasses.WinUI;
using Obvoto.BaseClasses.WinUI.Services;
using Obvoto.WaveLink.ViewModels.ObvotoDevice;
using Obvoto.WaveLink.ViewModels.Onboarding.Device;
using Obvoto.WaveLink.Views.ObvotoDevicePage.Lighting;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml.Controls;

namespace Obvoto.WaveLink.Views.Onboarding.Device;

public sealed partial class WizardPageElmetecVoxaraLighting : WizardPageBase
{
    public WizardPageElmetecVoxaraLighting()
    {
        InitializeComponent();
    }

    /// <summary>
    /// The generator emits an OpenMuralsHelpCommand property from this method, which needs the
    /// class to stay partial.
    /// </summary>
    [RelayCommand]
    private async Task OpenMuralsHelpAsync()
    {
        // GetRequiredService throws if the link service was never registered.
        await ApplicationBase.Current.Services.GetRequiredService<IObvotoLinkService>().LaunchAsync("ewlhelp_murals");
    }
}
