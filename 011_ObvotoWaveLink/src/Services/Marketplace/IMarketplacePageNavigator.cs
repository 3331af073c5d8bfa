using System;

namespace Obvoto.WaveLink.Services.Marketplace
{
    /// <summary>
    /// Navigates to marketplace pages.
    /// </summary>
    public interface IMarketplacePageNavigator
    {
        /// <summary>
        /// Opens the page behind the given link name.
        /// </summary>
        void OpenLinkedPage(string obvotoLinkName);

        /// <summary>
        /// Signs the user in and returns to the mixing table.
        /// </summary>
        void SignInAndReturnToMixingTable(Action onSignedIn);
    }

    /// <summary>
    /// Holds a pending marketplace page request.
    /// </summary>
    internal interface IMarketplacePendingRequest
    {
        /// <summary>
        /// Takes the pending request.
        /// </summary>
        MarketplacePageRequest TakePendingRequest();
    }
}
