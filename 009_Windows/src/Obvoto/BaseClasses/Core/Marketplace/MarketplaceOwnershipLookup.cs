namespace Obvoto.BaseClasses.Core.Marketplace;

/// <summary>
///     The result of resolving a <c>(ProductId, VariantId)</c> pair against the user's
///     marketplace purchase list. Pure record + factory; no I/O, no SDK references.
/// </summary>
/// <remarks>
///     <para>
///         <see cref="Outcome"/> classifies the response. <see cref="Item"/> is
///         populated only for <see cref="MarketplaceOwnershipOutcome.Ok"/> /
///         <see cref="MarketplaceOwnershipOutcome.NotOwned"/> — it's the purchase
///         receipt that says which variant the user bought.
///     </para>
///     <para>
///         <see cref="GrantsAccess"/> is the convenience the flows actually consume.
///         Currently equivalent to
///         <c>Item?.GrantsAccess ?? false</c> on <see cref="MarketplaceOrderItem"/>;
///         kept as a derived property so we can extend the rule later without
///         every call site having to dig through the order item shape.
///     </para>
/// </remarks>
public sealed record MarketplaceOwnershipLookup(
    MarketplaceOwnershipOutcome Outcome,
    MarketplaceOrderItem? Item)
{
    /// <summary>The helper hit a gate-side error we did not classify as 401 / 5xx / 422.</summary>
    public static MarketplaceOwnershipLookup NotFound { get; } = new(MarketplaceOwnershipOutcome.NotFound, null);

    /// <summary>No signed-in Obvoto Account on this machine.</summary>
    public static MarketplaceOwnershipLookup NoSession { get; } = new(MarketplaceOwnershipOutcome.NoSession, null);

    /// <summary>Helper rejected our session token (401).</summary>
    public static MarketplaceOwnershipLookup Unauthorized { get; } = new(MarketplaceOwnershipOutcome.Unauthorized, null);

    /// <summary>True iff the matched item's lifecycle currently grants library/menu access.</summary>
    public bool GrantsAccess => Item?.GrantsAccess ?? false;
}
