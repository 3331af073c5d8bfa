/*
 * Registers the marketplace services as singletons, so every consumer shares one token session,
 * one sign-in object and one member for the application's lifetime. Of these registrations, only
 * the HttpClient is added conditionally.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using Obvoto.BaseClasses.Core.Wrapper;

namespace Obvoto.BaseClasses.Core.Marketplace;

public static class MarketplaceServiceCollectionExtensions
{
    /// <summary>Registers the application's marketplace (<see cref="IBasicMarketplace"/> and the services behind it).</summary>
    public static IServiceCollection AddMarketplace(this IServiceCollection services, MarketplaceConfiguration configuration)
    {
        services.AddSingleton(configuration);
        // TryAdd leaves in place any HttpClient the host registered first, so all marketplace
        // classes then share that client.
        services.TryAddSingleton<HttpClient>();
        services.AddSingleton<MarketplaceService>();
        services.AddSingleton<TokenManager>();
        services.AddSingleton<ObvotoOAuth>();
        // Resolves to the same instance as the concrete ObvotoOAuth, so a redirect handled through
        // the interface raises the SessionStarted event that the user manager subscribed to.
        services.AddSingleton<IObvotoOAuth>(sp => sp.GetRequiredService<ObvotoOAuth>());
        services.AddSingleton<IMarketplaceUserManager, MarketplaceUserManager>();
        services.AddSingleton<IMarketplaceWebsiteLinks, MarketplaceWebsiteLinks>();
        services.AddSingleton<MarketplaceNetworkAccessManager>();
        services.AddSingleton<MarketplaceDownloadManager>();
        services.AddSingleton<IMarketplaceDownloadManager>(sp => sp.GetRequiredService<MarketplaceDownloadManager>());
        services.AddSingleton<IMarketplaceOwnershipClient, MarketplaceOwnershipClient>();
        services.AddSingleton<IMarketplaceLicenseKeyClient, MarketplaceLicenseKeyClient>();
        services.AddSingleton<MarketplaceFileHandler>();
        services.AddSingleton<IBasicMarketplace, BasicMarketplace>();
        return services;
    }
}
