/*
 * Enumerations for marketplace purchase plans and subscription states; each one's zero value, and
 * so its default, is Unknown.
 */
namespace Obvoto.BaseClasses.Core.Marketplace;

public enum MarketplacePlan
{
    Unknown,
    Once,
    Monthly,
    Annually
}

public enum MarketplaceSubscriptionStatus
{
    Unknown,
    Active,
    Trialing,
    PastDue,
    Canceled,
    Incomplete,
    IncompleteExpired,
    Unpaid,
    Paused,
    Canceling
}
