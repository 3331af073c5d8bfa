using Obvoto.BaseClasses.Core.Settings;

namespace Obvoto.BaseClasses.Core.Entitlements.Pricing;

/// <summary>
/// Local home for Marketplace pricing settings.
/// </summary>
public static class MarketplacePricingSettings
{
    /// <summary>
    /// The most recently observed monthly price of the subscription.
    /// </summary>
    public static ScopedSetting<SubscriptionPrice?> LastKnownMonthlyPrice { get; } = new("Marketplace", nameof(LastKnownMonthlyPrice), null);

    /// <summary>
    /// The most recently observed exchange-rate table.
    /// </summary>
    public static Setting<ExchangeRates?> LastKnownExchangeRates { get; } = new("Marketplace", nameof(LastKnownExchangeRates), null);
}
