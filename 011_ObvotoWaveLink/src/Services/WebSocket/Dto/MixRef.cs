/*
 * Refers to one mix by ID, with an optional level in 0..1 and an optional mute flag.
 */
namespace Obvoto.WaveLink.Services.WebSocket.Dto
{
    internal class MixRef
    {
        public required string Id { get; set; }
        /// <summary>
        /// Range 0..1.
        /// </summary>
        public float? Level { get; set; }
        public bool? IsMuted { get; set; }
    }
}
