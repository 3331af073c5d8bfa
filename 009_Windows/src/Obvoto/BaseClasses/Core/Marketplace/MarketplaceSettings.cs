using Obvoto.BaseClasses.Core.Settings;
using static Obvoto.BaseClasses.Core.Marketplace.MarketplaceDataStructures;

namespace Obvoto.BaseClasses.Core.Marketplace;

/// <summary>Which marketplace deployment the application talks to, and where its services are.</summary>
public static class MarketplaceSettings
{
    public const string Category = "Marketplace";

    public static Setting<MarketplaceDataStructures.Environment> Environment { get; } = new(Category, nameof(Environment), MarketplaceDataStructures.Environment.Production);

    /// <summary>The gateway (API) root of each environment; a test or a developer points one at another server.</summary>
    public static Setting<Dictionary<MarketplaceDataStructures.Environment, string>> GatewayUris { get; } = new(Category, nameof(GatewayUris), new()
    {
        [MarketplaceDataStructures.Environment.Production] = "https://gateway.marketplace.obvoto.example/",
        [MarketplaceDataStructures.Environment.Staging] = "https://gateway.staging.marketplace.obvoto.example/",
        [MarketplaceDataStructures.Environment.Development] = "https://gateway.dev.marketplace.obvoto.example/",
    });

    /// <summary>The web site root of each environment.</summary>
    public static Setting<Dictionary<MarketplaceDataStructures.Environment, string>> WebsiteUris { get; } = new(Category, nameof(WebsiteUris), new()
    {
        [MarketplaceDataStructures.Environment.Production] = "https://marketplace.obvoto.example/",
        [MarketplaceDataStructures.Environment.Staging] = "https://staging.marketplace.obvoto.example/",
        [MarketplaceDataStructures.Environment.Development] = "https://dev.marketplace.obvoto.example/",
    });
}
