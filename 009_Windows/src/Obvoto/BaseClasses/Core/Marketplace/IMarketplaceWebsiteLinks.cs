using System;
using System.Threading.Tasks;
using static Obvoto.BaseClasses.Core.Marketplace.MarketplaceDataStructures;

namespace Obvoto.BaseClasses.Core.Marketplace
{
    /// <summary>
    /// Builds outbound website links. Only GetOutboundLinkWithAutoLoginAsync is asynchronous, and
    /// it defaults to LinkType.HomePage.
    /// </summary>
    public interface IMarketplaceWebsiteLinks
    {
        /// <summary>
        /// Gets the URL for the provided <see cref="LinkType" />.
        /// </summary>
        /// <param name="type">The outbound URL to request.</param>
        /// <returns>The complete URL for the outbound page.</returns>
        Uri GetOutboundPageUrl(LinkType type);

        /// <summary>
        /// Gets the outbound URL with automatic login for the user.
        /// </summary>
        /// <param name="type">Type of the link.</param>
        /// <returns><see cref="Task{Uri}" /></returns>
        Task<Uri> GetOutboundLinkWithAutoLoginAsync(LinkType type = LinkType.HomePage);
        /// <summary>
        /// Builds the product page URL from a product slug rather than from a LinkType.
        /// </summary>
        Uri GetOutboundProductPageUrl(string productSlug);
    }
}
