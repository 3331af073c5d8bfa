/*
 * Reply holding every channel config. It also defines the channelsChanged and channelChanged
 * notification names.
 */
namespace Obvoto.WaveLink.Services.WebSocket.Dto
{
    internal class GetChannelsResponse
    {
        internal const string NotificationChannelsChanged = "channelsChanged";
        internal const string NotificationChannelChanged = "channelChanged";

        public required ChannelConfig[] Channels { get; set; }
    }
}
