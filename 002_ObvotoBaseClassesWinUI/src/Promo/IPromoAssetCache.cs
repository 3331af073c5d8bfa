using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Obvoto.BaseClasses.WinUI.Promo;

/// <summary>
/// Per-asset offline cache for promo remote URLs (launcher icons, radio-dot icons, toast images). Keyed by entry id, locale, suffix, and
/// URL extension so different placements that share a manifest entry and surface (the same banner image in Settings and Properties)
/// share the on-disk copy only when their locale also agrees. Relative-path slots baked into the plugin bundle (the epicNotification
/// overrides under <c>resources/previews/epic-notification/</c>) are not cached — no eligible placement needs them offline.
/// </summary>
public interface IPromoAssetCache
{
    /// <summary>
    /// Downloads the asset for the entry into the local cache, overwriting any existing copy. Safe to call for every manifest entry on
    /// every fetch: a refresh picks up the campaign's current image even when its URL kept its filename (launcher config replacing
    /// the art at the same address). A failed refresh keeps the previously cached copy in place.
    /// </summary>
    Task EnsureAssetAsync(string entryId, string placementType, string locale, string suffix, Uri remoteUrl, CancellationToken cancellationToken);

    /// <summary>
    /// Gets the existing cache file URI for the entry and locale, falling back to the original remote URL when no cached copy exists yet.
    /// </summary>
    Uri TryResolveLocal(string entryId, string placementType, string locale, string suffix, Uri remoteUrl);

    /// <summary>
    /// Deletes cache directories for entries no longer in the manifest.
    /// </summary>
    Task PruneAsync(IReadOnlySet<string> keepEntryIds, CancellationToken cancellationToken);
}
