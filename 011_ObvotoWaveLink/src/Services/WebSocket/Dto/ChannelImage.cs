namespace Obvoto.WaveLink.Services.WebSocket.Dto
{
    internal class ChannelImage
    {
        /// <summary>Base64-encoded PNG, no data URI prefix</summary>
        public required string ImgData { get; set; }
        /// <summary>
        /// True when ImgData holds an app icon rather than a channel image.
        /// </summary>
        public required bool IsAppIcon { get; set; }
    }
}
