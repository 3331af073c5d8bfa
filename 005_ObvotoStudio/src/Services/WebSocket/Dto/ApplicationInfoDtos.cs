/*
 * Shapes the getApplicationInfo exchange: the request is only its method name, and the response
 * describes the running application.
 */
namespace Obvoto.Studio.Services.WebSocket.Dto;

internal class GetApplicationInfoRequest
{
    internal const string Method = "getApplicationInfo";
}

internal class GetApplicationInfoResponse
{
    /// <summary>
    /// Pins the JSON key to appID, overriding the property name and any naming policy the
    /// serializer uses.
    /// </summary>
    [System.Text.Json.Serialization.JsonPropertyName("appID")]
    public required string AppID { get; set; }
    public required string OperatingSystem { get; set; }
    public required string Name { get; set; }
    public required string Version { get; set; }
    public required int Build { get; set; }
    public required int InterfaceRevision { get; set; }
}
