using System.Text.Json;
using System.Text.Json.Serialization;

namespace Obvoto.BaseClasses.Core.Networking.WebSocket.JsonRpc;

/// <summary>A JSON-RPC 2.0 notification the server sends to its clients.</summary>
public sealed class JsonRpcNotificationRequestDto
{
    [JsonPropertyName("jsonrpc")]
    public string JsonRpc { get; init; } = "2.0";

    public string Method { get; init; } = string.Empty;

    public JsonElement? Params { get; init; }
}
