using System;
using Obvoto.BaseClasses.WinUI.Promo.Json;
using System.Collections.Generic;

namespace Obvoto.BaseClasses.WinUI.Promo;

/// <summary>
/// Chooses which promo header renders in each catalog placement section and which item within that header drives the call-to-action
/// (single eligible item shown as-is; multiple eligible items shown through a carousel with one section slot). Only items inside the
/// entry's plugin compatibility range and per-item window are considered eligible. Sometime during a day, multiple promo slots can be
/// eligible and be assigned to the same section (e.g., multiple eligible settings-launcher-card). Then, the eligible slot with the most
/// recent start date will be displayed. Sometime later in the day, one of the slots may expire and the next eligible slot
/// (with the most recent start date) then becomes effective.
/// </summary>
public interface IPromoSelector
{
    /// <summary>
    /// Validates promo items against plugin compatibility, selects section-specific eligible items, applies placement windows, sorts eligible candidates
    /// newest-start-first, and builds the section selections for the supplied time.
    /// </summary>
    /// <param name="entries">The full saved promo space, including inactive campaigns for empty-state settings details.</param>
    /// <param name="now">The current local time used for window checks.</param>
    /// <returns>The active promo header and eligible carousel items for each catalog placement type.</returns>
    PromoSelections Select(IReadOnlyList<PromoEntry> entries, DateTimeOffset now);
}
