/*
 * Keeps at most one pending Marketplace page request and selects the Marketplace item so the page
 * can collect it through TakePendingRequest. Requests are time-stamped under a lock and expire
 * after RequestLifetime.
 */
using System;
using Obvoto.BaseClasses.WinUI.Services;
using Obvoto.WaveLink.ViewModels.Navigation;

namespace Obvoto.WaveLink.Services.Marketplace;

/// <inheritdoc />
internal sealed class MarketplacePageNavigator(
    IObvotoLinkService obvotoLinks,
    Lazy<IDeviceNavigationCoordinator> navigation,
    TimeProvider timeProvider) : IMarketplacePageNavigator, IMarketplacePendingRequest
{
    internal static readonly TimeSpan RequestLifetime = TimeSpan.FromSeconds(15);

    private readonly Lock _lock = new();

    private MarketplacePageRequest? _pending;
    private DateTimeOffset _pendingSince;

    /// <inheritdoc />
    public void OpenLinkedPage(string obvotoLinkName)
    {
        ArgumentException.ThrowIfNullOrWhiteSpace(obvotoLinkName);

        Open(new MarketplacePageRequest(obvotoLinks.GetUri(obvotoLinkName), false, null));
    }

    /// <inheritdoc />
    public void SignInAndReturnToMixingTable(Action onSignedIn)
    {
        ArgumentNullException.ThrowIfNull(onSignedIn);

        // The sign-in request has no page; its follow-up runs the caller's callback first and then
        // returns navigation to the mixing table.
        Open(new MarketplacePageRequest(null, true, () =>
        {
            onSignedIn();
            navigation.Value.SelectMixingTableItem();
        }));
    }

    private void Open(MarketplacePageRequest request)
    {
        using (_lock.EnterScope())
        {
            // A newer request replaces any unread one, so only the latest is kept.
            _pending = request;
            _pendingSince = timeProvider.GetUtcNow();
        }

        navigation.Value.SelectMarketplaceItem();
    }

    /// <inheritdoc />
    public MarketplacePageRequest? TakePendingRequest()
    {
        using (_lock.EnterScope())
        {
            var request = _pending;
            // Cleared even when stale, so a second call returns null; a request taken 20 seconds
            // after it was opened is discarded, because 20 seconds exceeds the 15-second lifetime.
            _pending = null;

            var fresh = request is not null
                && timeProvider.GetUtcNow() - _pendingSince <= RequestLifetime;

            return fresh ? request : null;
        }
    }
}
