/*
 * Describes a DSP effect by id and name, with its enabled state.
 */
namespace Obvoto.WaveLink.Services.WebSocket.Dto
{
    public class DspEffect
    {
        public required string Id { get; set; }
        public required string Name { get; set; }
        public required bool IsEnabled { get; set; }
    }
}
