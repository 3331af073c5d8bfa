using Obvoto.BaseClasses.WinUI.DataTypes;
using Obvoto.WaveLink.ViewModels.MixingTable;

namespace Obvoto.WaveLink.Services.WebSocket;

/// <summary>
/// A snapshot of a channel's icon, captured on the UI thread so that it can then be
/// observed on the dedicated projection thread.
/// </summary>
/// <remarks>
/// The channel view model and its icon view model are UI-thread objects, so the
/// projection thread must never read them. Capturing the three source properties as a
/// plain value is what makes cross-thread observation possible.
/// </remarks>
internal readonly record struct ChannelImageSource(Guid SelectedIcon, Guid GlyphIconId, IAsyncImageSource? Image)
{
    /// <summary>
    /// Captures the image source of a channel. Must be called on the UI thread.
    /// </summary>
    public static ChannelImageSource Of(IMixingTableInputChannelViewModel channel)
    {
        // Only the first input channel supplies the glyph and image; a channel with no inputs
        // captures an empty glyph ID and a null image rather than failing.
        var icon = channel.InputChannels.FirstOrDefault();

        // The values are copied out here so the snapshot never reaches back into the view models
        // from another thread.
        return new(channel.SelectedIcon, icon?.GlyphIconId ?? Guid.Empty, icon?.AsyncImage);
    }
}
