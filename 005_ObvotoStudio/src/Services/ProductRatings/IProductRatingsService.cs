using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Obvoto.Studio.Services.ProductRatings;

/// <summary>
/// Provides the current usefulness rating for a collection of Obvoto products.
/// </summary>
internal interface IProductRatingsService
{
    /// <summary>
    /// Gets the current ratings for all supplied product identifiers. Product identifiers
    /// missing from the server response are absent from the returned dictionary.
    /// </summary>
    /// <param name="productIds">The USB PIDs of the products to rate.</param>
    /// <param name="cancellationToken">Allows the caller to cancel the request.</param>
    Task<IReadOnlyDictionary<string, ProductRating>> GetRatingsAsync(
        IEnumerable<string> productIds,
        CancellationToken cancellationToken);
}
