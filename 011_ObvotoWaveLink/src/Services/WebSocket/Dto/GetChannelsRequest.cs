/*
 * The getChannels request has no parameters, only its method name.
 */
namespace Obvoto.WaveLink.Services.WebSocket.Dto
{
    internal class GetChannelsRequest
    {
        internal const string Method = "getChannels";
    }
}
