/*
 * The addToChannel reply has the same shape as a channel config.
 */
namespace Obvoto.WaveLink.Services.WebSocket.Dto
{
    internal class AddToChannelResponse : ChannelConfig
    {
    }
}
