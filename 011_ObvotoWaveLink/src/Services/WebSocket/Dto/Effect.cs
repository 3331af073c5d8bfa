/*
 * Describes an effect by id and name, with whether it is enabled; same three members as DspEffect.
 */
namespace Obvoto.WaveLink.Services.WebSocket.Dto
{
    public class Effect
    {
        public required string Id { get; set; }
        public required string Name { get; set; }
        public required bool IsEnabled { get; set; }
    }
}
