/*
 * Renders Stream Deck images of remote channels through an injected render delegate and keeps the
 * last image per channel id. A stored image is reused only while the selected icon, glyph icon id
 * and image source URI all equal the ones it was drawn from; any difference triggers a new render
 * that replaces the entry. A render that throws or outlasts the five-second timeout is logged and
 * yields an app-icon placeholder that is not stored, so the next call renders again.
 */
using Obvoto.WaveLink.Services.WebSocket;
using Obvoto.WaveLink.Services.WebSocket.Dto;
using Microsoft.Extensions.Logging;

namespace Obvoto.WaveLink.Services.WaveCast.StreamDeck;

/// <summary>
/// Renders the Stream Deck images of remote channels, caching them by channel id.
/// </summary>
internal sealed class RemoteChannelImageCache
{
    internal static readonly TimeSpan RenderTimeout = TimeSpan.FromSeconds(5);

    /// <summary>
    /// What a cached channel image was drawn from.
    /// </summary>
    private readonly record struct ImageKey(Guid SelectedIcon, Guid GlyphIconId, Uri? Image);

    private readonly Func<ChannelImageSource, Task<ChannelImage>> _render;
    private readonly TimeProvider                                 _timeProvider;
    private readonly ILogger<RemoteChannelImageCache>             _log;
    /// <summary>
    /// Concurrent so GetAsync can be called in parallel; two calls for the same id may both render,
    /// and the last write wins.
    /// </summary>
    private readonly System.Collections.Concurrent.ConcurrentDictionary<string, (ImageKey Key, ChannelImage Image)> _images = new(StringComparer.Ordinal);

    public RemoteChannelImageCache(
        Func<ChannelImageSource, Task<ChannelImage>> render,
        TimeProvider timeProvider,
        ILogger<RemoteChannelImageCache> log)
    {
        _render       = render;
        _timeProvider = timeProvider;
        _log          = log;
    }

    public async Task<ChannelImage> GetAsync(string channelId, ChannelImageSource source)
    {
        // Record struct equality compares all three fields, so a changed image URI alone
        // invalidates the entry, and a null source image compares equal to another null.
        var key = new ImageKey(source.SelectedIcon, source.GlyphIconId, source.Image?.Source);
        if (_images.TryGetValue(channelId, out var cached) && cached.Key == key)
        {
            return cached.Image;
        }

        try
        {
            // The timeout is measured on the injected TimeProvider; a timed-out render is not
            // cancelled, and its result is never stored.
            var image = await _render(source).WaitAsync(RenderTimeout, _timeProvider).ConfigureAwait(false);
            _images[channelId] = (key, image);
            return image;
        }
        catch (Exception ex)
        {
            _log.LogWarning(ex, "Failed to draw the Stream Deck image of remote channel {ChannelId}", channelId);
            // The placeholder is returned without caching it, so a failure is retried on the next
            // request.
            return new ChannelImage { ImgData = string.Empty, IsAppIcon = true };
        }
    }

    public void Clear() => _images.Clear();
}
