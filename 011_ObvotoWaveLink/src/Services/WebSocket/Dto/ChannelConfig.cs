namespace Obvoto.WaveLink.Services.WebSocket.Dto
{
    /// <summary>
    /// Only Id and Name are required; every other field may be null and left out of a message.
    /// </summary>
    internal class ChannelConfig
    {
        public required string Id { get; set; }
        public required string Name { get; set; }
        public ChannelType? Type { get; set; }
        public MixRef[]? Mixes { get; set; }
        /// <summary>
        /// Range 0..1.
        /// </summary>
        public float? Level { get; set; }
        public bool? IsMuted { get; set; }
        /// <summary>
        /// List of apps currently being routed by this channel.
        /// </summary>
        public App[]? Apps { get; set; }
        public Effect[]? Effects { get; set; }
        public ChannelImage? Image { get; set; }
    }
}
