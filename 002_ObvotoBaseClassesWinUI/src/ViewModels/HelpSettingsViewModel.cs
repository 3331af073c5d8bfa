/*
 * Exposes three help link keys and an OpenLink command. The command builds a link name by
 * prefixing the key with the lowercased product app name and hands it to the link service.
 */
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Obvoto.BaseClasses.WinUI.Services;

namespace Obvoto.BaseClasses.WinUI.ViewModels;

internal partial class HelpSettingsViewModel : ObservableObject
{
    public string HelpLinkReddit { get; } = "help_reddit";

    public string HelpLinkDiscord { get; } = "help_discord";

    public string HelpLinkSupport { get; } = "help_support";

    private readonly IObvotoLinkService _obvotoLinkService;
    private readonly IApplicationConfiguration _applicationConfiguration;

    public HelpSettingsViewModel(IObvotoLinkService obvotoLinkService, IApplicationConfiguration configuration)
    {
        this._obvotoLinkService = obvotoLinkService;
        this._applicationConfiguration = configuration;
    }

    [RelayCommand]
    public async Task OpenLink(string helpLinkName)
    {
        // Example: ProductAppName "Foo" with "help_discord" gives "foohelp_discord". ToLower uses
        // the current culture.
        await this._obvotoLinkService.LaunchAsync(this._applicationConfiguration.ProductAppName.ToLower() + helpLinkName);
    }
}
