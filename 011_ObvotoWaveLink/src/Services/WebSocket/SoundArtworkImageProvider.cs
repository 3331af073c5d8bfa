using System.Collections.Concurrent;
using Obvoto.BaseClasses.Core.Extensions;
using Obvoto.BaseClasses.Core.WindowsShell;
using Obvoto.WaveLink.AppLogic.Models.Soundboard;
using Obvoto.WaveLink.Services.WebSocket.Dto;
using Microsoft.Extensions.Logging;

namespace Obvoto.WaveLink.Services.WebSocket;

/// <summary>
/// Resolves and renders the image of a soundboard sound for the legacy WebSocket API:
/// the image thumbnail (or emoji glyph as a fallback), scaled to 144x144 and
/// Base64-encoded as a PNG.
/// </summary>
/// <remarks>
/// Both lookups are relatively expensive: the emoji is rasterized and the image is
/// decoded down. The results are therefore cached for the lifetime of the provider,
/// keyed by emoji/image, so repeated requests cost a dictionary lookup instead of a
/// render. Artworks whose render came out empty are not cached so that a transient
/// failure cannot stick.
/// </remarks>
internal sealed class SoundArtworkImageProvider : ISoundArtworkImageProvider
{
    /// <summary>
    /// The edge length of the rendered artwork in pixels, as expected by the legacy
    /// WebSocket API.
    /// </summary>
    private const uint ImageSize = 144;

    private readonly IThumbnailProvider _thumbnailProvider;
    private readonly IconGenerator _iconGenerator;
    private readonly ILogger<SoundArtworkImageProvider> _log;

    /// <summary>
    /// The Lazy wrapper makes concurrent callers for one key share a single render instead of each
    /// starting their own when GetOrAdd races.
    /// </summary>
    private readonly ConcurrentDictionary<string, Lazy<Task<string>>> _cache = new();

    public SoundArtworkImageProvider(
        IThumbnailProvider thumbnailProvider,
        IconGenerator iconGenerator,
        ILogger<SoundArtworkImageProvider> log)
    {
        _thumbnailProvider = thumbnailProvider;
        _iconGenerator = iconGenerator;
        _log = log;
    }

    /// <summary>
    /// The cache key of an artwork: its image when it has one, otherwise its emoji.
    /// </summary>
    public static string KeyOf(SoundArtwork artwork) => artwork.HasImage ? $"image:{artwork.ImagePath}" : $"emoji:{EmojiOf(artwork)}";

    /// <summary>
    /// The emoji of the artwork, falling back to a generic megaphone when it has none.
    /// </summary>
    private static string EmojiOf(SoundArtwork artwork) => string.IsNullOrEmpty(artwork.Emoji) ? "📣" : artwork.Emoji!;

    /// <summary>
    /// Resolves the image of a sound as a <see cref="SoundImage"/>, preferring its
    /// thumbnail and falling back to the emoji glyph.
    /// </summary>
    public async Task<SoundImage> GetImageAsync(SoundArtwork artwork)
    {
        var key = KeyOf(artwork);

        // The value factory may run more than once under contention, but only the stored Lazy is
        // ever evaluated.
        var render = _cache.GetOrAdd(key, _ => new(() => RenderAsync(artwork)));

        var imgData = await render.Value;

        // An empty result means the render failed, so the entry is dropped to let the next request
        // try again.
        if (imgData.Length == 0)
        {
            // Removing by key and value together only evicts this exact entry, so a fresh render
            // another caller already stored under the same key is kept.
            _cache.TryRemove(new(key, render));
        }

        return new() { ImgData = imgData, IsUserImage = artwork.HasImage };
    }

    /// <summary>
    /// Drops cached artwork that no longer belongs to a live sound, so that edited
    /// thumbnails and removed sounds do not accumulate for the lifetime of the process.
    /// </summary>
    public void Retain(IReadOnlyCollection<string> liveKeys)
    {
        var live = new HashSet<string>(liveKeys);

        // Enumerating the concurrent dictionary's keys while removing is allowed; entries added
        // meanwhile may or may not be seen.
        foreach (var key in _cache.Keys)
        {
            if (!live.Contains(key))
            {
                // Removing an entry whose render is still running does not cancel it; callers
                // already awaiting it still get their result.
                _cache.TryRemove(key, out _);
            }
        }
    }

    /// <summary>
    /// Renders the image of an artwork from scratch: the image thumbnail as a PNG when it
    /// has one, otherwise the emoji glyph. Returns an empty string when neither is
    /// available.
    /// </summary>
    private async Task<string> RenderAsync(SoundArtwork artwork)
    {
        try
        {
            // Image and emoji are exclusive here, matching KeyOf, so the cache key always
            // describes what was rendered.
            if (artwork.HasImage)
            {
                // ImagePath is read as an absolute URI; a malformed path throws and ends up in the
                // catch below as an empty result.
                await using var thumbnail = await _thumbnailProvider.GetScaledPngFromUriAsync(new Uri(artwork.ImagePath!), ImageSize, ImageSize);

                // A null thumbnail becomes an empty string, which GetImageAsync treats as a
                // failure and does not cache.
                return thumbnail is not null ? thumbnail.ToBase64String() : string.Empty;
            }

            await using var emoji = await _iconGenerator.CreateEmojiPngBytesAsync(EmojiOf(artwork), ImageSize);

            return emoji.ToBase64String();
        }
        catch (Exception ex)
        {
            // A corrupt custom thumbnail or a failing render must not break the whole
            // response - the sound can still be played.
            _log.LogWarning(ex, "Failed to render soundboard artwork for the WebSocket API");

            // Returning empty instead of rethrowing keeps the failure out of the cache and out of
            // the response.
            return string.Empty;
        }
    }
}
