/*
 * Keeps one profile image per chat platform in a remote file cache, stored at a fixed relative
 * path built from the platform's provider key. Ensure, resolve and delete calls are forwarded to
 * the cache with that path, and every ensure call passes options that overwrite an existing file.
 */
namespace Obvoto.Prompter.Services.Chat;

using System;
using System.Threading;
using System.Threading.Tasks;
using Obvoto.BaseClasses.WinUI.Caching;
using Obvoto.Prompter.Datatypes.Enums;

/// <inheritdoc />
internal sealed class ChatProfileImageCache(IRemoteFileCache fileCache) : IChatProfileImageCache
{
    private const string CacheFolder = "ChatProfileImages";
    /// <summary>
    /// Skipping an existing file is turned off and overwriting is turned on, so EnsureAsync
    /// replaces a cached image for the platform instead of keeping the first one it stored.
    /// </summary>
    private static readonly RemoteFileCacheOptions RefreshOptions = new()
    {
        SkipIfExists = false,
        OverwriteExisting = true,
    };

    /// <inheritdoc />
    public Task<Uri?> EnsureAsync(ChatPlatform platform, Uri remoteUrl, CancellationToken cancellationToken = default)
        => fileCache.EnsureAsync(GetRelativePath(platform), remoteUrl, RefreshOptions, cancellationToken);

    /// <inheritdoc />
    public Uri? TryResolveLocal(ChatPlatform platform) => fileCache.TryResolveLocal(GetRelativePath(platform));

    /// <inheritdoc />
    public void Delete(ChatPlatform platform) => fileCache.Delete(GetRelativePath(platform));

    /// <summary>
    /// The path depends only on the provider key, so EnsureAsync, TryResolveLocal and Delete for
    /// one platform always address the same file; a key "k" gives
    /// "ChatProfileImages/k_profile.img".
    /// </summary>
    private static string GetRelativePath(ChatPlatform platform) => $"{CacheFolder}/{platform.ToProviderKey()}_profile.img";
}
