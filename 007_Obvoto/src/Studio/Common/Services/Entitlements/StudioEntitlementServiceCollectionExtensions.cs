using Obvoto.BaseClasses.Core.Entitlements;
using Obvoto.BaseClasses.Core.Marketplace;
using Obvoto.Studio.Configuration;
using Microsoft.Extensions.DependencyInjection;

namespace Obvoto.Studio.Common.Services.Entitlements;

/// <summary>
/// DI registration of the shared entitlement framework in an
/// Obvoto Studio application process.
/// </summary>
/// <remarks>
/// Every capability gated across the suite is declared here, in one
/// place, together with its Marketplace product.
/// </remarks>
public static class StudioEntitlementServiceCollectionExtensions
{
    /// <summary>
    /// Registers the entitlement framework with the suite's gated
    /// capabilities, and the upgrade launcher that sends the user on
    /// to buy them.
    /// </summary>
    /// <param name="services">The service collection to register into.</param>
    /// <returns>The service collection, for call chaining.</returns>
    public static IServiceCollection AddStudioEntitlementServices(this IServiceCollection services)
    {
        ArgumentNullException.ThrowIfNull(services);

        // Registers the shared framework with the suite's product table; a gated capability
        // missing from that table has no product slug, so its upgrade falls back to the generic
        // link.
        _ = services.AddEntitlementServices(CreateConfiguration());

        // The concrete type is a singleton, and the interface resolves to that same instance, so
        // subscribers to UpgradeLaunched and callers of the interface share one object.
        _ = services.AddSingleton<MarketplaceUpgradeLauncher>();
        _ = services.AddSingleton<IEntitlementUpgradeLauncher>(sp => sp.GetRequiredService<MarketplaceUpgradeLauncher>());

        return services;
    }

    /// <summary>
    /// Creates the entitlement configuration declaring the Studio
    /// suite's gated capabilities and their Marketplace products.
    /// </summary>
    internal static EntitlementConfiguration CreateConfiguration()
    {
        // Keys are feature IDs and must match the strings passed to LaunchUpgradeAsync; currently
        // only the virtual prompter is gated.
        return new EntitlementConfiguration
        {
            Products =
            {
                ["prompter.virtual"] = MarketplaceProducts.VirtualPrompter,
            },
        };
    }
}
