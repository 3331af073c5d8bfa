/*
 * Lists channel picker items, reports whether a new channel is allowed, and sends to a chosen
 * channel id.
 */
namespace Obvoto.WaveLink.ViewModels.WaveCast;

public interface IWaveCastSendSource
{
    IReadOnlyList<WaveCastChannelPickerItem> GetWaveCastChannelPickerItems();

    bool CanSendToNewWaveCastChannel { get; }

    void SendToWaveCastChannel(string targetChannelId);
}
