// --- get-property ---

namespace Obvoto.Studio.Services.WebSocket.Dto;

/// <summary>Parameters for the <c>get-property</c> request.</summary>
public sealed class GetPropertyRequest
{
    /// <summary>
    /// Required members must be set by an initializer; deserializing without them fails.
    /// </summary>
    public required string DeviceId { get; set; }

    public required string PropertyId { get; set; }
}
