using System.Diagnostics.CodeAnalysis;

namespace Obvoto.Studio.Common.Services.WebSocket.Devices;

/// <summary>
/// Metadata about a WebSocket action, suitable for external consumption
/// (MCP list_websocket_actions).
/// </summary>
public sealed record WebSocketActionDescriptor
{
    #region Properties

    /// <summary>
    /// Required with a null! initializer, so the compiler forces callers to set this and the
    /// default only quiets nullable warnings.
    /// </summary>
    public required string ActionId { get; init; } = null!;

    public required string Name { get; init; } = null!;

    /// <summary>Description of expected parameters (LLM-friendly). May be empty if no params.</summary>
    public string ParamsInfo { get; init; } = null!;

    #endregion
}
