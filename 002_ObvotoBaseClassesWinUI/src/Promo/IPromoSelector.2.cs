/*
 * Picks promo selections from a list of entries, judged against the supplied current time.
 */
using Obvoto.BaseClasses.WinUI.Promo.Json;

namespace Obvoto.BaseClasses.WinUI.Promo;

public interface IPromoSelector
{
    PromoSelections Select(IReadOnlyList<PromoEntry> entries, DateTimeOffset now);
}
