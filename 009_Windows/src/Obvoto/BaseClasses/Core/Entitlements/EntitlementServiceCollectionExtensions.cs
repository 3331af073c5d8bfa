/*
 * Registers the entitlement, licensing and pricing services as singletons, so each resolved
 * interface gets one shared instance for the container's lifetime. The configuration object passed
 * in goes in as-is, and MarketplaceFeatureProductProvider reads its Products map.
 */
using Obvoto.BaseClasses.Core.Entitlements.Pricing;
using Microsoft.Extensions.DependencyInjection;

namespace Obvoto.BaseClasses.Core.Entitlements;

/// <summary>
/// Registers the entitlement services. Call this once in the plugin's <c>ConfigureServices</c>.
/// </summary>
public static class EntitlementServiceCollectionExtensions
{
    /// <summary>
    /// Registers the entitlement services using the plugin's marketplace <paramref name="configuration"/>.
    /// </summary>
    public static IServiceCollection AddEntitlementServices(
        this IServiceCollection services, EntitlementConfiguration configuration)
    {
        // Both arguments are required; a null throws ArgumentNullException before anything is
        // registered.
        ArgumentNullException.ThrowIfNull(services);
        ArgumentNullException.ThrowIfNull(configuration);

        services.AddSingleton(configuration);
        services.AddSingleton<IEnvironmentVariableReader, ProcessEnvironmentVariableReader>();
        services.AddSingleton<IFeatureProductProvider, MarketplaceFeatureProductProvider>();

        services.AddSingleton<ILicenseEntitlementClient, MarketplaceLicenseEntitlementClient>();
        // The concrete source is registered once, and the two interface registrations forward to
        // it. Both interfaces therefore resolve to the same instance, so the check status reflects
        // the same checks the service's source runs.
        services.AddSingleton<LicenseEntitlementSource>();
        services.AddSingleton<IEntitlementSource>(sp => sp.GetRequiredService<LicenseEntitlementSource>());
        services.AddSingleton<ILicenseCheckStatus>(sp => sp.GetRequiredService<LicenseEntitlementSource>());

        services.AddSingleton<IFeatureEntitlementService, FeatureEntitlementService>();
        services.AddSingleton<EntitlementRefreshScheduler>();

        services.AddSingleton<IDisplayCurrencyProvider, DisplayCurrencyProvider>();
        services.AddSingleton<IExchangeRateService, ObvotoExchangeRateService>();
        services.AddSingleton<IFeaturePriceService, MarketplaceFeaturePriceService>();

        return services;
    }
}
