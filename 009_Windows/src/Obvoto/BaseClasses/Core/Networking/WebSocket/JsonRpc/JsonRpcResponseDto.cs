using System.Text.Json;
using System.Text.Json.Serialization;

namespace Obvoto.BaseClasses.Core.Networking.WebSocket.JsonRpc;

/// <summary>A JSON-RPC 2.0 response: the request's id with either a result or an error.</summary>
public sealed class JsonRpcResponseDto
{
    [JsonPropertyName("jsonrpc")]
    public string JsonRpc { get; init; } = "2.0";

    /// <summary>The id of the request answered; JSON null when it could not be read.</summary>
    [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
    public JsonElement? Id { get; init; }

    public JsonElement? Result { get; init; }

    public JsonRpcErrorCodeDto? Error { get; init; }

    /// <summary>This response as a completed task, for handlers that answer at once.</summary>
    public Task<JsonRpcResponseDto> AsTask() => Task.FromResult(this);
}
