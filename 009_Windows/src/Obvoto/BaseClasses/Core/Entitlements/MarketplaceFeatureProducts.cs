using Environment = Obvoto.BaseClasses.Core.Marketplace.MarketplaceDataStructures.Environment;

namespace Obvoto.BaseClasses.Core.Entitlements;

/// <summary>One product on a marketplace: its variant-id and its slug.</summary>
public sealed record MarketplaceProduct(string VariantId, string Slug);

/// <summary>
/// The product behind a feature, one per marketplace environment.
/// </summary>
public sealed record MarketplaceFeatureProducts(
    MarketplaceProduct Production,
    MarketplaceProduct Staging,
    MarketplaceProduct Development)
{
    /// <summary>
    /// The product for <paramref name="environment"/>. <see langword="null"/> for a value that names no environment.
    /// </summary>
    public MarketplaceProduct For(Environment environment) => environment switch
    {
        Environment.Production => Production,
        Environment.Staging => Staging,
        Environment.Development => Development,
        _ => null,
    };
}
