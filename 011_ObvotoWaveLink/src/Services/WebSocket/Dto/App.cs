namespace Obvoto.WaveLink.Services.WebSocket.Dto
{
    internal class App
    {
        /// <summary>Base64-encoded ID of the app.</summary>
        public required string Id { get; set; }
        /// <summary>
        /// Display name sent alongside the encoded Id.
        /// </summary>
        public required string Name { get; set; }
    }
}
