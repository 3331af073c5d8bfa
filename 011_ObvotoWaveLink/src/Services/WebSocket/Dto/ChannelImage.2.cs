/*
 * Carries a channel's image data and whether it is an app icon.
 */
namespace Obvoto.WaveLink.Services.WebSocket.Dto
{
    public class ChannelImage
    {
        public required string ImgData { get; set; }
        public required bool IsAppIcon { get; set; }
    }
}
