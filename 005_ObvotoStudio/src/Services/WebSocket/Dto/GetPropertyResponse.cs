using System.Text.Json.Nodes;
// --- get-property ---

namespace Obvoto.Studio.Services.WebSocket.Dto;

/// <summary>Response from <c>get-property</c>. Value is a JSON node whose type depends on <c>propertyId</c>.</summary>
public sealed class GetPropertyResponse
{
    public required string DeviceId { get; set; }

    public required string PropertyId { get; set; }

    /// <summary>
    /// Required yet nullable: the member must be present, though a JSON null value is allowed.
    /// </summary>
    public required JsonNode? Value { get; set; }
}
