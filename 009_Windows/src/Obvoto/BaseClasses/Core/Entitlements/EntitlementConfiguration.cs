namespace Obvoto.BaseClasses.Core.Entitlements;

/// <summary>
/// Description of the plugin's premium features and the marketplace products behind them.
/// Registered as a singleton.
/// </summary>
public sealed class EntitlementConfiguration
{
    /// <summary>
    /// The plugin's feature ids with the marketplace products behind each, one entry per feature.
    /// </summary>
    public Dictionary<string, MarketplaceFeatureProducts> Products { get; init; } =
        new Dictionary<string, MarketplaceFeatureProducts>(StringComparer.Ordinal);
}
