/*
 * Gathers the marketplace's configuration and its services into one object, so code holding an
 * IBasicMarketplace reaches each of them through a property. Every property is set once from the
 * constructor and never changes. The class creates nothing and adds no behaviour of its own. OAuth
 * receives an ObvotoOAuth but is exposed as IObvotoOAuth.
 */
namespace Obvoto.BaseClasses.Core.Marketplace;

/// <summary>The application's marketplace: its configuration and the services that talk to it.</summary>
public sealed class BasicMarketplace(
    MarketplaceConfiguration config,
    MarketplaceService service,
    ObvotoOAuth oauth,
    TokenManager tokens,
    IMarketplaceUserManager users,
    IMarketplaceWebsiteLinks websiteLinks,
    IMarketplaceDownloadManager downloadManager,
    MarketplaceNetworkAccessManager networkAccessManager,
    IMarketplaceOwnershipClient ownership,
    IMarketplaceLicenseKeyClient licenseKeys) : IBasicMarketplace
{
    public MarketplaceConfiguration Config { get; } = config;

    public MarketplaceService Service { get; } = service;

    public IObvotoOAuth OAuth { get; } = oauth;

    public TokenManager Tokens { get; } = tokens;

    public IMarketplaceUserManager Users { get; } = users;

    public IMarketplaceWebsiteLinks WebsiteLinks { get; } = websiteLinks;

    public IMarketplaceDownloadManager DownloadManager { get; } = downloadManager;

    public MarketplaceNetworkAccessManager NetworkAccessManager { get; } = networkAccessManager;

    public IMarketplaceOwnershipClient Ownership { get; } = ownership;

    public IMarketplaceLicenseKeyClient LicenseKeys { get; } = licenseKeys;
}
