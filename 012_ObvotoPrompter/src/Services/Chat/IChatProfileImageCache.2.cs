using Obvoto.Prompter.Datatypes.Enums;

namespace Obvoto.Prompter.Services.Chat;

/// <summary>
/// Local-file cache for chat provider profile pictures, one image per
/// <see cref="ChatPlatform"/>.
/// </summary>
internal interface IChatProfileImageCache
{
    /// <summary>
    /// Downloads/updates the cached profile picture for <paramref
    /// name="platform"/>, returning the local file URI on success or
    /// null if the download failed.
    /// </summary>
    Task<Uri> EnsureAsync(ChatPlatform platform, Uri remoteUrl, CancellationToken cancellationToken = default);

    /// <summary>
    /// Returns the file URI of the cached image for <paramref
    /// name="platform"/> if present, otherwise null.
    /// </summary>
    Uri TryResolveLocal(ChatPlatform platform);

    /// <summary>Removes the cached image for the given platform.</summary>
    void Delete(ChatPlatform platform);
}
