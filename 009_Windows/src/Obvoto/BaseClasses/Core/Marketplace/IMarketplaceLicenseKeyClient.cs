/*
 * Declares a cancellable lookup of a marketplace license key by variant id, and the four outcomes
 * such a lookup can report.
 */
using System.Threading.Tasks;

namespace Obvoto.BaseClasses.Core.Marketplace
{
    public enum MarketplaceLicenseKeyOutcome
    {
        Found,
        NotFound,
        NoSession,
        Unauthorized
    }

    public interface IMarketplaceLicenseKeyClient
    {
        Task<MarketplaceLicenseKeyLookup> GetLicenseKeyAsync(string variantId, System.Threading.CancellationToken cancellationToken);
    }
}
