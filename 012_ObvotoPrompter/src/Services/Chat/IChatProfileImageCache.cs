/*
 * Caches one profile image per chat platform: EnsureAsync takes a nullable remote URL and returns
 * a nullable URI, TryResolveLocal needs no URL, and Delete drops the platform's entry.
 */
using Obvoto.Prompter.Datatypes.Enums;

namespace Obvoto.Prompter.Services.Chat;

internal interface IChatProfileImageCache
{
    Task<Uri?> EnsureAsync(ChatPlatform platform, Uri? remoteUrl, CancellationToken cancellationToken = default);
    Uri? TryResolveLocal(ChatPlatform platform);
    void Delete(ChatPlatform platform);
}
