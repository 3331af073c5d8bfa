namespace Obvoto.BaseClasses.Core.Marketplace;

/// <summary>
///     Recurring-billing state attached to a subscription-mode
///     <see cref="MarketplaceOrderItem"/>. All fields are optional — Stripe's lifecycle
///     gives us timestamps conditionally, and the helper passes through whatever shape
///     it received.
/// </summary>
public sealed class MarketplaceSubscription
{
    /// <summary>
    ///     Subscription status. Optional because Stripe can omit it (e.g. legacy rows
    ///     from the helper's pre-2026 shape) or omit unknown values; treated as
    ///     "ambiguous — does not grant access" rather than throwing.
    /// </summary>
    public MarketplaceSubscriptionStatus? Status { get; set; }

    /// <summary>
    ///     True after the user requested cancel-at-period-end. Subscription still grants
    ///     access until <see cref="CurrentPeriodEnd"/>.
    /// </summary>
    public bool? CancelAtPeriodEnd { get; set; }

    /// <summary>Unix epoch seconds when the current billing period ends. <c>null</c> when Stripe didn't return one.</summary>
    public long? CurrentPeriodEnd { get; set; }

    /// <summary>Unix epoch seconds when cancellation was requested, or <c>null</c> if not (yet) set to cancel.</summary>
    public long? CanceledAt { get; set; }

    /// <summary>Unix epoch seconds when Stripe marked the subscription ended, or <c>null</c> if still live.</summary>
    public long? EndedAt { get; set; }

    /// <summary>
    ///     Upcoming-invoice preview Stripe attaches when the customer has an open
    ///     subscription. Carried for the redeem panel so it can show the user what
    ///     they'll be charged at the next renewal — we don't act on it ourselves.
    /// </summary>
    public MarketplaceNextInvoice? NextInvoiceData { get; set; }
}

/// <summary>
///     Subset of Stripe's upcoming-invoice preview we surface in the redeem panel.
///     Floats and dates are kept as the helper's wire format; the UI does any
///     formatting for display.
/// </summary>
public sealed class MarketplaceNextInvoice
{
    /// <summary>Three-letter currency code as Stripe returned it (e.g. <c>"usd"</c>).</summary>
    public string? Currency { get; set; }

    /// <summary>
    ///     Total in the currency's minor unit (cents). <c>null</c> when the helper
    ///     didn't compute an upcoming-invoice preview — this isn't a guaranteed
    ///     field, redemption works regardless.
    /// </summary>
    public long? Total { get; set; }
}
