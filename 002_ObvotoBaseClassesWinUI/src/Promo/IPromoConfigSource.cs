using System.Threading;
using System.Threading.Tasks;

namespace Obvoto.BaseClasses.WinUI.Promo;

/// <summary>
/// Static-config source for <see cref="PromoService"/>: <c>appcast.xml</c> and <c>promo.json</c>. Returns both manifests together when
/// any portion parses, or <see cref="PromoConfigLoadResult.SourceUnavailable"/> when both downloads failed (cached fallback available)
/// or any portion is malformed (cached fallback rejected).
/// </summary>
public interface IPromoConfigSource
{
    /// <summary>
    /// Loads the promo appcast and user-language promo manifests from the update and promo config sources.
    /// </summary>
    /// <param name="cancellationToken">Cancellation token for the manifest downloads.</param>
    /// <returns>The loaded promo configuration or the source-unavailable result.</returns>
    Task<PromoConfigLoadResult> LoadAsync(CancellationToken cancellationToken);
}
