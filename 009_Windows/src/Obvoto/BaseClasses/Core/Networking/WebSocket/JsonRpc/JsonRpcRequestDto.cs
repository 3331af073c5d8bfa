using System.Text.Json;
using System.Text.Json.Serialization;

namespace Obvoto.BaseClasses.Core.Networking.WebSocket.JsonRpc;

/// <summary>A JSON-RPC 2.0 request or notification as it arrives.</summary>
public sealed class JsonRpcRequestDto
{
    [JsonPropertyName("jsonrpc")]
    public string? JsonRpc { get; set; }

    /// <summary>A string or number; absent for a notification.</summary>
    public JsonElement? Id { get; set; }

    public string? Method { get; set; }

    public JsonElement? Params { get; set; }
}
