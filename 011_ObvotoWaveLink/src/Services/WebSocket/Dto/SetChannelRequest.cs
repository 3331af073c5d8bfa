/*
 * Parameters for setChannel. Only the channel ID is required, and the level, mute, mixes and
 * effects may each be left unset.
 */
namespace Obvoto.WaveLink.Services.WebSocket.Dto
{
    internal class SetChannelRequest
    {
        internal const string Method = "setChannel";

        public required string Id { get; set; }

        public MixRef[]? Mixes { get; set; }

        /// <summary>
        /// Range 0..1.
        /// </summary>
        public float? Level { get; set; }

        public bool? IsMuted { get; set; }

        public EffectUpdate[]? Effects { get; set; }
    }
}
