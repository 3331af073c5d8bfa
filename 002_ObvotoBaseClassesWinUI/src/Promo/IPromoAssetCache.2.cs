namespace Obvoto.BaseClasses.WinUI.Promo;

/// <summary>
/// Public surface of the promo asset cache: downloads a promo entry's
/// asset for a given locale from its manifest URL into
/// <c>{LocalAppData}/Obvoto/Installations/{AppId}/Promo/{EntryId}/{Locale}.png</c>
/// (replacing the prior version of the same file on a new download),
/// in-process coalesced per <c>(entryId, locale)</c>.
/// </summary>
public interface IPromoAssetCache
{
    /// <summary>
    /// Ensures an asset is available on disk for the given entry, locale, and language suffix. Idempotent: no-op if
    /// the payload already exists. The suffix names the resolved asset slot: empty for the in-app banner asset and
    /// <c>"_SystemNotification"</c> for the system toast asset.
    /// </summary>
    Task EnsureAssetAsync(string entryId, string placementType, string locale, string suffix, Uri remoteUrl, CancellationToken cancellationToken);

    /// <summary>
    /// Returns a local <see cref="Uri"/> for the cached asset. Never triggers network. Returns <c>null</c> if the
    /// requested locale's asset has not been downloaded (the caller falls back to the English master).
    /// </summary>
    Uri? TryResolveLocal(string entryId, string placementType, string locale, string suffix, Uri remoteUrl);

    /// <summary>
    /// Deletes cached asset directories whose entry id is not in <paramref name="keepEntryIds"/>.
    /// </summary>
    Task PruneAsync(IReadOnlySet<string> keepEntryIds, CancellationToken cancellationToken);
}
