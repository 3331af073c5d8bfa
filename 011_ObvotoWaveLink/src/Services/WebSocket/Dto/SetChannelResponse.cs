/*
 * The setChannel reply reuses the request's shape, with all of its fields.
 */
namespace Obvoto.WaveLink.Services.WebSocket.Dto
{
    internal class SetChannelResponse : SetChannelRequest
    {
    }
}
