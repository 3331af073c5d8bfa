/*
 * Builds the launcher over substitutes for the product lookup, the marketplace links, the browser
 * and the link service. It then asks for one upgrade of a feature that has a product slug and one
 * of a feature that has none. The test checks which opener each call used, and that
 * UpgradeLaunched fires for both, in call order.
 */
using Microsoft.Extensions.Logging.Abstractions;
using NSubstitute;
using Obvoto.BaseClasses.Core.Entitlements;
using Obvoto.BaseClasses.Core.Marketplace;
using Obvoto.BaseClasses.Core.WindowsShell;
using Obvoto.BaseClasses.WinUI.Services;
using Obvoto.Studio.Common.Services.Entitlements;
using Xunit;

namespace Obvoto.Tests.Studio;

// Upgrade launcher: a gated feature with a Marketplace product opens that product's page in the
// browser, one without goes to the generic upgrade link; the hand-off is announced afterwards.
public class MarketplaceUpgradeLauncherTests
{
	[Fact]
	public async Task UpgradeOpensTheProductPage_OrTheGenericLinkWithoutAProduct()
	{
		var products = Substitute.For<IFeatureProductProvider>();
		products.GetProductSlug("prompter.virtual").Returns("virtual-prompter");
		// A null slug is the no-product case that sends the upgrade to the link service with a
		// fixed key.
		products.GetProductSlug("unknown.feature").Returns((string)null!);
		// Only compared with what the browser substitute receives; it is never fetched.
		var productPage = new Uri("https://marketplace.example/product/virtual-prompter");
		var marketplace = Substitute.For<IBasicMarketplace>();
		marketplace.WebsiteLinks.GetOutboundProductPageUrl("virtual-prompter").Returns(productPage);
		var launcher = Substitute.For<ILauncherWrapper>();
		var links = Substitute.For<IObvotoLinkService>();
		var upgrades = new MarketplaceUpgradeLauncher(products, marketplace, launcher, links, NullLogger<MarketplaceUpgradeLauncher>.Instance);
		var launched = new List<string>();
		upgrades.UpgradeLaunched += (_, featureId) => launched.Add(featureId);

		await upgrades.LaunchUpgradeAsync("prompter.virtual");
		await launcher.Received(1).LaunchInBrowserAsync(productPage);

		await upgrades.LaunchUpgradeAsync("unknown.feature");
		await links.Received(1).LaunchAsync("esthelp_virtual_prompter_upgrade");

		// The event is raised on both paths, after the open, in call order.
		Assert.Equal(["prompter.virtual", "unknown.feature"], launched);
	}
}
