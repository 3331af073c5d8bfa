using Obvoto.BaseClasses.Core.Entitlements;
using Obvoto.BaseClasses.Core.Marketplace;
using Obvoto.BaseClasses.Core.WindowsShell;
using Obvoto.BaseClasses.WinUI.Services;
using Microsoft.Extensions.Logging;

namespace Obvoto.Studio.Common.Services.Entitlements;

/// <summary>
/// Sends the user to the right place to pay for a gated capability
/// — the product's Marketplace page on the website when one is
/// configured, the generic upgrade link otherwise — and announces
/// each hand-off.
/// </summary>
public sealed partial class MarketplaceUpgradeLauncher : IEntitlementUpgradeLauncher
{
    private readonly IFeatureProductProvider products;
    private readonly IBasicMarketplace marketplace;
    private readonly ILauncherWrapper launcher;
    private readonly IObvotoLinkService links;
    private readonly ILogger<MarketplaceUpgradeLauncher> log;

    /// <summary>
    /// The name the Obvoto website gives the generic upgrade link.
    /// </summary>
    internal const string UpgradeFallbackLinkName = "esthelp_virtual_prompter_upgrade";

    /// <summary>
    /// The name the Obvoto website gives the link to the hardware online store that runs Virtual Prompter.
    /// </summary>
    internal const string HardwareStoreLinkName = "esthelp_virtual_prompter_hardware";

    /// <summary>
    /// Creates a new instance.
    /// </summary>
    public MarketplaceUpgradeLauncher(
        IFeatureProductProvider products,
        IBasicMarketplace marketplace,
        ILauncherWrapper launcher,
        IObvotoLinkService links,
        ILogger<MarketplaceUpgradeLauncher> log)
    {
        this.products = products;
        this.marketplace = marketplace;
        this.launcher = launcher;
        this.links = links;
        this.log = log;
    }

    /// <inheritdoc />
    public event EventHandler<IEntitlementUpgradeLauncher, string>? UpgradeLaunched;

    /// <inheritdoc />
    public async Task LaunchUpgradeAsync(string featureId)
    {
        // A null slug means no Marketplace product is configured for the feature; an unknown
        // featureId takes the same fallback path rather than failing.
        var slug = this.products.GetProductSlug(featureId);
        if (slug is null)
        {
            this.LogNoMarketplaceProductConfigured(featureId);

            // No Marketplace product is configured for this
            // capability — the generic upgrade link takes the user to
            // the appropriate store.
            await this.links.LaunchAsync(UpgradeFallbackLinkName);
        }
        else
        {
            this.LogOpeningMarketplaceProductPage(featureId, slug);

            // The slug is turned into the website's outbound product page URL and opened in the
            // browser, so the purchase happens on the web rather than in the app.
            await this.launcher.LaunchInBrowserAsync(this.marketplace.WebsiteLinks.GetOutboundProductPageUrl(slug));
        }

        // Raised on both paths, and only after the launch has been awaited, so a launch that
        // throws raises no event. Listeners cannot tell which destination was used.
        this.UpgradeLaunched?.Invoke(this, featureId);
    }

    /// <inheritdoc />
    public Task LaunchHardwareStoreAsync(string featureId)
    {
        this.LogOpeningHardwareStorePage(featureId);

        // No event is raised here: opening the hardware store is not treated as a purchase that
        // would change ownership.
        return this.links.LaunchAsync(HardwareStoreLinkName);
    }

    /// <inheritdoc />
    public void NotifyPurchaseExpected(string featureId)
    {
        this.LogPurchaseExpected(featureId);
        // Reuses UpgradeLaunched so that listeners follow up ownership in the same way as after a
        // store hand-off, even though nothing was opened.
        this.UpgradeLaunched?.Invoke(this, featureId);
    }

    [LoggerMessage(Level = LogLevel.Information, Message = "No Marketplace product configured for {FeatureId}; opening the generic upgrade link")]
    private partial void LogNoMarketplaceProductConfigured(string featureId);

    [LoggerMessage(Level = LogLevel.Information, Message = "Opening the Marketplace product page for {FeatureId} ({Slug})")]
    private partial void LogOpeningMarketplaceProductPage(string featureId, string slug);

    [LoggerMessage(Level = LogLevel.Information, Message = "Opening the hardware store page for {FeatureId}")]
    private partial void LogOpeningHardwareStorePage(string featureId);

    [LoggerMessage(Level = LogLevel.Information, Message = "A purchase of {FeatureId} may be landing; following up ownership")]
    private partial void LogPurchaseExpected(string featureId);
}
