/*
 * Keeps entitlement entries, one per feature, in one signed document per signed-in user, in a file
 * under the app data directory. Load and Save each read the user's whole document through the
 * protected store. Save then changes one entry and writes the whole document back, so entries for
 * other features are kept. When no user id is set, Load returns null and Save only logs. Clear is
 * passed straight to the store.
 */
using System.IO.Abstractions;
using System.Text.Json.Serialization;
using Obvoto.BaseClasses.Core.Marketplace;
using Obvoto.BaseClasses.Core.Security;
using Microsoft.Extensions.Logging;

namespace Obvoto.BaseClasses.Core.Entitlements;

/// <summary>
/// The remembered entitlements, held signed on this machine.
/// </summary>
public sealed class SignedEntitlementCache : IEntitlementCache
{
    internal const string FileName = "entitlements.dat";
    internal const string Purpose = "entitlements";

    private readonly IProtectedDocumentStore<EntitlementCacheDocument> _store;
    private readonly IMarketplaceUserManager _users;
    private readonly ILogger<SignedEntitlementCache> _log;

    public SignedEntitlementCache(IProtectedDocumentStore<EntitlementCacheDocument> store, IBasicMarketplace marketplace,
        ILogger<SignedEntitlementCache> log)
    {
        _store = store;
        // The user manager is kept, not the user id, so each call reads the current id and a later
        // sign-in changes which document is used.
        _users = marketplace.Users;
        _log = log;
    }

    /// <summary>Creates the store the cache reads and writes through, with the configured signing secret and purpose.</summary>
    public static IProtectedDocumentStore<EntitlementCacheDocument> CreateStore(IFileSystem fileSystem,
        IApplicationEnvironment environment, EntitlementConfiguration configuration, ILogger log)
    {
        var filePath = fileSystem.Path.Combine(environment.AppDataDirectory, FileName);
        return new SignedProtectedDocumentStore<EntitlementCacheDocument>(fileSystem, filePath,
            EntitlementCacheJsonContext.Default.EntitlementCacheDocument,
            ObfuscatedSecret.RevealBytes(configuration.ObfuscatedCacheSigningSecret), Purpose, log);
    }

    /// <inheritdoc />
    public CachedEntitlement? Load(string featureId)
    {
        var userId = _users.UserId;
        if (string.IsNullOrEmpty(userId))
        {
            return null;
        }

        var document = _store.Load(userId);
        // A missing document and a feature with no entry both give null.
        return document?.Entries.GetValueOrDefault(featureId);
    }

    /// <inheritdoc />
    public void Save(string featureId, CachedEntitlement entry)
    {
        var userId = _users.UserId;
        if (string.IsNullOrEmpty(userId))
        {
            _log.LogDebug("Not caching the entitlement for {FeatureId}: nobody is signed in to bind it to", featureId);
            return;
        }

        // With no document yet, an empty one is started, so the user's first Save creates it.
        var document = _store.Load(userId) ?? new EntitlementCacheDocument();
        document.Entries[featureId] = entry;
        _store.Save(userId, document);
    }

    /// <inheritdoc />
    public void Clear() => _store.Clear();
}

/// <summary>The file's shape.</summary>
public sealed class EntitlementCacheDocument
{
    /// <summary>
    /// Ordinal comparison makes feature ids case-sensitive, so "Pro" and "pro" are separate
    /// entries.
    /// </summary>
    public Dictionary<string, CachedEntitlement> Entries { get; set; } =
        new(StringComparer.Ordinal);
}
