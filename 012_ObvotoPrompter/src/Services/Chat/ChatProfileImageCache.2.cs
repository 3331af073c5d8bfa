using System;
using System.Threading;
using System.Threading.Tasks;

using Obvoto.BaseClasses.WinUI.Caching;
using Obvoto.Prompter.Datatypes.Enums;

namespace Obvoto.Prompter.Services.Chat;

/// <summary>
/// Default <see cref="IChatProfileImageCache"/> implementation backed by the prompter's
/// <see cref="IRemoteFileCache"/> chokepoint. Keeps one profile image per platform under a
/// fixed relative path, overwriting the stored file on every download.
/// </summary>
internal sealed class ChatProfileImageCache : IChatProfileImageCache
{
    private IRemoteFileCache _fileCache;
    private const string CacheFolder = "ChatProfileImages";

    /// <summary>
    /// Always re-downloads and overwrites, so the stored image follows the latest remote URL
    /// instead of whatever was cached first.
    /// </summary>
    private static readonly RemoteFileCacheOptions RefreshOptions = new()
    {
        SkipIfExists = false,
        OverwriteExisting = true
    };

    public ChatProfileImageCache(IRemoteFileCache fileCache)
    {
        _fileCache = fileCache;
    }

    public Task<Uri> EnsureAsync(ChatPlatform platform, Uri remoteUrl, CancellationToken cancellationToken = default)
        => _fileCache.EnsureAsync(GetRelativePath(platform), remoteUrl, RefreshOptions, cancellationToken);

    public Uri TryResolveLocal(ChatPlatform platform)
        => _fileCache.TryResolveLocal(GetRelativePath(platform));

    public void Delete(ChatPlatform platform)
        => _fileCache.Delete(GetRelativePath(platform));

    /// <summary>
    /// One fixed file per platform: a new download replaces the previous picture, and Delete or
    /// TryResolveLocal act on that same path.
    /// </summary>
    private static string GetRelativePath(ChatPlatform platform)
        => $"{CacheFolder}/{platform.ToProviderKey()}_profile.img";
}
