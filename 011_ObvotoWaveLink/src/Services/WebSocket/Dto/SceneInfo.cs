/*
 * Identifies a scene by its name and its id.
 */
namespace Obvoto.WaveLink.Services.WebSocket.Dto
{
    public class SceneInfo
    {
        public required string Name { get; set; }
        public required string Id { get; set; }
    }
}
