/*
 * Gives a view the product name and a command that asks the link service to launch one fixed link
 * key, with both dependencies supplied through the constructor.
 */
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Obvoto.BaseClasses.WinUI;
using Obvoto.BaseClasses.WinUI.Services;

namespace Obvoto.Studio.ViewModels;

internal sealed partial class BetaExpiredViewModel: ObservableObject
{
    private readonly IObvotoLinkService _obvotoLinkService;

    public string AppName { get; }

    public BetaExpiredViewModel(IApplicationConfiguration applicationConfiguration, IObvotoLinkService obvotoLinkService)
    {
        _obvotoLinkService = obvotoLinkService;
        AppName = applicationConfiguration.ProductName;
    }

    /// <summary>
    /// The toolkit attribute generates a DownloadCommand property from this method, which the view
    /// can bind to.
    /// </summary>
    [RelayCommand]
    private async Task DownloadAsync()
    {
        await _obvotoLinkService.LaunchAsync("esthelp_beta_expired");
    }
}
