using Obvoto.BaseClasses.Core.Marketplace;

namespace Obvoto.BaseClasses.Core.Entitlements;

/// <summary>
/// A feature's marketplace identity read from <see cref="EntitlementConfiguration.Products"/> — the
/// variant-id and the product slug — resolved for the marketplace service's current environment.
/// </summary>
public sealed class MarketplaceFeatureProductProvider : IFeatureProductProvider
{
    /// <summary>
    /// Products is read on every lookup, so changes to the registered configuration's dictionary
    /// show up without recreating the provider.
    /// </summary>
    private readonly EntitlementConfiguration _configuration;
    private readonly IBasicMarketplace _marketplace;

    /// <summary>Creates the provider over the plugin's configuration and the live marketplace.</summary>
    public MarketplaceFeatureProductProvider(EntitlementConfiguration configuration, IBasicMarketplace marketplace)
    {
        _configuration = configuration;
        _marketplace = marketplace;
    }

    /// <summary>The variant-id for <paramref name="featureId"/> in the current environment, or <see langword="null"/>.</summary>
    public string GetVariantId(string featureId) => Product(featureId)?.VariantId;

    /// <summary>The slug for <paramref name="featureId"/> in the current environment, or <see langword="null"/>.</summary>
    public string GetProductSlug(string featureId) => Product(featureId)?.Slug;

    /// <summary>
    /// A feature missing from the configuration, or an environment value that names none, yields
    /// null here, so both public getters return null rather than throw.
    /// </summary>
    private MarketplaceProduct Product(string featureId) =>
        _configuration.Products.GetValueOrDefault(featureId)?.For(_marketplace.Service.Environment);
}
