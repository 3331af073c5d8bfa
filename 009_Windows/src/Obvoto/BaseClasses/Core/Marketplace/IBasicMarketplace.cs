/*
 * Bundles the marketplace configuration with its service, OAuth, token, user, link, download,
 * network-access, ownership and license-key components behind read-only properties, so one object
 * gives access to them all.
 */
using Obvoto.BaseClasses.Core.Marketplace.ProductMonetizations;

namespace Obvoto.BaseClasses.Core.Marketplace;

public interface IBasicMarketplace
{
	MarketplaceConfiguration Config { get; }

	MarketplaceService Service { get; }

	IObvotoOAuth OAuth { get; }

	TokenManager Tokens { get; }

	IMarketplaceUserManager Users { get; }

	IMarketplaceWebsiteLinks WebsiteLinks { get; }

	IMarketplaceDownloadManager DownloadManager { get; }

	MarketplaceNetworkAccessManager NetworkAccessManager { get; }

	IMarketplaceOwnershipClient Ownership { get; }

	IMarketplaceLicenseKeyClient LicenseKeys { get; }

}
