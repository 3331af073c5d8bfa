using System;

namespace Obvoto.WaveLink.Services.Marketplace;

/// <summary>
/// Describes the page shown in the Marketplace hosting area.
/// </summary>
/// <remarks>
/// Callers select the Marketplace sidebar item after creating a request, for example
/// from <see cref="MarketplacePageNavigator.OpenLinkedPage"/> or
/// <see cref="MarketplacePageNavigator.SignInAndReturnToMixingTable"/>.
/// </remarks>
/// <param name="Page">
/// The outbound Marketplace page to open when no sign-in is needed.
/// </param>
/// <param name="ForceSignIn">
/// Always show the Obvoto sign-in page first. When the signed-out Marketplace entry page is shown,
/// the sign-in URL is preloaded.
/// </param>
/// <param name="AfterSignIn">
/// Invoked after the sign-in flow has processed a callback while this request is pending.
/// </param>
internal sealed record MarketplacePageRequest(
    Uri? Page,
    bool ForceSignIn,
    Action? AfterSignIn = null);
