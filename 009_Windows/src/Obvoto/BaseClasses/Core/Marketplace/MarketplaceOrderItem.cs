using System.Text.Json.Serialization;

namespace Obvoto.BaseClasses.Core.Marketplace;

/// <summary>
///     One row in the helper's <c>items</c> array. The <see cref="Plan"/> discriminator
///     decides whether <see cref="Subscription"/> is populated: <see cref="MarketplacePlan.Once"/>
///     leaves it null since one-time orders carry no recurring-billing state.
/// </summary>
public sealed class MarketplaceOrderItem
{
    /// <summary>One-time vs monthly subscription. Optional in case the helper omits it on an unfamiliar purchase shape.</summary>
    public MarketplacePlan? Plan { get; set; }

    /// <summary>The variant id this purchase attached to (e.g. <c>"silver"</c>, <c>"gold"</c>).</summary>
    public string? VariantId { get; set; }

    /// <summary>Cents. Carried from the underlying Stripe session; UI may format, but we don't.</summary>
    public long? Value { get; set; }

    /// <summary>
    ///     Populated only when <see cref="Plan"/> is <see cref="MarketplacePlan.Subscription"/>.
    ///     <c>null</c> for one-time orders.
    /// </summary>
    public MarketplaceSubscription? Subscription { get; set; }

    /// <summary>
    ///     True when this row should grant library/menu access. One-time items always
    ///     grant (the purchase already cleared payment in a single transaction);
    ///     subscriptions grant when they're currently <c>Active</c> or still in the
    ///     post-cancel grace window (<c>cancelAtPeriodEnd: true</c>). Other statuses
    ///     (<c>Expiring</c>, <c>Ended</c>) don't.
    /// </summary>
    [JsonIgnore]
    public bool GrantsAccess =>
        Plan == MarketplacePlan.Once ||
        Subscription?.Status is MarketplaceSubscriptionStatus.Active or MarketplaceSubscriptionStatus.Canceling;

    /// <summary>
    ///     Wall-clock moment the entitlement actually ends, when known. Populated only for
    ///     rows that still grant access but are scheduled to lapse:
    /// <list type="bullet">
    ///         <item>Subscriptions with <c>cancelAtPeriodEnd: true</c> — the gate sends
    ///         <c>currentPeriodEnd</c> explicitly (Unix epoch seconds), so the rendered
    ///         date exactly matches the receipt email Stripe sent the customer.</item>
    /// </list>
    ///     Returns <c>null</c> for items that grant open-ended (one-time purchases,
    ///     subscriptions still in their normal billing cycle) — the redeem-panel
    ///     "Active until X" sub-row only renders the date when this is non-null.
    /// </summary>
    [JsonIgnore]
    public DateTimeOffset? AccessEndsAt =>
        Subscription is { CancelAtPeriodEnd: true, CurrentPeriodEnd: { } end }
            ? DateTimeOffset.FromUnixTimeSeconds(end)
            : null;
}
