/*
 * Declares a cancellable marketplace ownership lookup by variant id, and the four outcomes such a
 * lookup can report.
 */
using System.Threading;
using System.Threading.Tasks;

namespace Obvoto.BaseClasses.Core.Marketplace
{
    public enum MarketplaceOwnershipOutcome
    {
        Found,
        NotFound,
        NoSession,
        Unauthorized
    }

    public interface IMarketplaceOwnershipClient
    {
        Task<MarketplaceOwnershipLookup> GetOwnershipAsync(string variantId, CancellationToken cancellationToken);
    }
}
