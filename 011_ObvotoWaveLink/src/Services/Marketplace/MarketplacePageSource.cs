using System;
using Obvoto.BaseClasses.Core.Marketplace;
using static Obvoto.BaseClasses.Core.Marketplace.MarketplaceDataStructures;

namespace Obvoto.WaveLink.Services.Marketplace;

/// <summary>
/// Source is the URL to show; RequestAfterSignIn is non-null only when the sign-in page is shown
/// for a pending request.
/// </summary>
internal readonly record struct MarketplacePageSourceResult(
    Uri? Source,
    MarketplacePageRequest? RequestAfterSignIn);

/// <summary>
/// Decides which URL the Marketplace hosting area should display for the current state.
/// </summary>
internal static class MarketplacePageSource
{
    /// <summary>
    /// Resolves the WebView source for the current state.
    /// </summary>
    /// <param name="isLogged">Whether the user is signed in.</param>
    /// <param name="request">The request waiting to open, or <see langword="null"/> for the MP entry page.</param>
    /// <param name="links">The Marketplace page URL catalog.</param>
    /// <param name="oAuth">The Obvoto OAuth endpoint catalog.</param>
    public static MarketplacePageSourceResult Resolve(
        bool isLogged,
        MarketplacePageRequest? request,
        IMarketplaceWebsiteLinks links,
        IObvotoOAuth oAuth)
    {
        // Signed-out users always get the sign-in page, even for a request that did not ask for
        // sign-in.
        if (!isLogged || request is { ForceSignIn: true })
        {
            // CONTRACT: ForceSignIn is consumed here. AfterSignIn survives and later invokes the
            // feature-provided follow-up, for example SelectMixingTableItem.
            return new MarketplacePageSourceResult(
                oAuth.BuildLoginUrl(),
                request is null ? null : request with { ForceSignIn = false });
        }

        return new MarketplacePageSourceResult(
            request?.Page ?? links.GetOutboundPageUrl(LinkType.Marketplace),
            null);
    }
}
