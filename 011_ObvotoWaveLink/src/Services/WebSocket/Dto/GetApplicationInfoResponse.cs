/*
 * Describes the host application for a getApplicationInfo reply: its ID, operating system, name,
 * version, build and interface revision.
 */
using System.Text.Json.Serialization;

namespace Obvoto.WaveLink.Services.WebSocket.Dto
{
    internal class GetApplicationInfoResponse
    {
        /// <summary>
        /// The attribute fixes the JSON key as "appID", whatever naming policy the serializer uses.
        /// </summary>
        [JsonPropertyName("appID")]
        public required string AppID { get; set; }
        public required string OperatingSystem { get; set; }
        public required string Name { get; set; }
        public required string Version { get; set; }
        public required int Build { get; set; }
        public required int InterfaceRevision { get; set; }
    }
}
