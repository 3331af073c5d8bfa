/*
 * Parameters for the addToChannel call, naming the app and its target channel.
 */
namespace Obvoto.WaveLink.Services.WebSocket.Dto
{
    internal class AddToChannelRequest
    {
        internal const string Method = "addToChannel";

        public required string AppId { get; set; }

        public required string ChannelId { get; set; }
    }
}
