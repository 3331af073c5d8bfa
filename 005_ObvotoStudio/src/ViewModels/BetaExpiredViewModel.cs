/*
 * Supplies an expired-beta view with the product name, read once from configuration at
 * construction, and a download command that passes a fixed link key to the link service.
 */
using System.Diagnostics.CodeAnalysis;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Obvoto.BaseClasses.WinUI;
using Obvoto.BaseClasses.WinUI.Services;

namespace Obvoto.Studio.ViewModels;

internal sealed partial class BetaExpiredViewModel : ObservableObject
{
    private readonly IObvotoLinkService _obvotoLinkService;

    public BetaExpiredViewModel(IApplicationConfiguration applicationConfiguration, IObvotoLinkService obvotoLinkService)
    {
        this._obvotoLinkService = obvotoLinkService;

        this.AppName = applicationConfiguration.ProductName;
    }

    public string AppName { get; }

    /// <summary>
    /// The toolkit generates an asynchronous DownloadCommand from this method, with the Async
    /// suffix dropped from its name.
    /// </summary>
    [RelayCommand]
    private async Task DownloadAsync()
    {
        await this._obvotoLinkService.LaunchAsync("esthelp_beta_expired");
    }
}
