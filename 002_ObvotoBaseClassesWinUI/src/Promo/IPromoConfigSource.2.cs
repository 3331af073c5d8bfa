/*
 * Loads the promo configuration asynchronously into a result object, cancellable through the
 * token.
 */
namespace Obvoto.BaseClasses.WinUI.Promo;

public interface IPromoConfigSource
{
    Task<PromoConfigLoadResult> LoadAsync(CancellationToken cancellationToken);
}
