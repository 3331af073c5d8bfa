using Obvoto.WaveLink.ViewModels.MixingTable;

namespace Obvoto.WaveLink.Views.MixingTable;

/// <summary>
/// A single channel strip cell's data: the shared
/// <see cref="MixingTableInputChannelViewModel"/> (icon/name/meter) plus an
/// optional per-mix <see cref="MixingTableElementViewModel"/> (fader/mute for the
/// compact view's current mix selection).
/// </summary>
internal sealed class HorizontalChannelStripData
{
    /// <summary>
    /// Element is null for the "All channels" selection, in which case the strip controls the
    /// channel directly.
    /// </summary>
    public HorizontalChannelStripData(
        MixingTableInputChannelViewModel channel,
        MixingTableElementViewModel? element)
    {
        Channel = channel;
        Element = element;
    }

    public MixingTableInputChannelViewModel Channel { get; }
    public MixingTableElementViewModel? Element { get; }
}
