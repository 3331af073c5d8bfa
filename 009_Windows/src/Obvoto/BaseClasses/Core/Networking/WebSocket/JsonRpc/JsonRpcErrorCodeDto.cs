using System.Text.Json.Nodes;

namespace Obvoto.BaseClasses.Core.Networking.WebSocket.JsonRpc;

/// <summary>The error object of a JSON-RPC 2.0 response.</summary>
public sealed class JsonRpcErrorCodeDto
{
    public int Code { get; init; }

    public string Message { get; init; } = string.Empty;

    public JsonNode? Data { get; init; }

    /// <summary>The message is no valid JSON.</summary>
    public static JsonRpcErrorCodeDto ParseError => new() { Code = -32700, Message = "Parse error" };

    /// <summary>The JSON is no valid request object.</summary>
    public static JsonRpcErrorCodeDto InvalidRequest => new() { Code = -32600, Message = "Invalid Request" };

    /// <summary>No handler is registered for the method.</summary>
    public static JsonRpcErrorCodeDto MethodNotFound => new() { Code = -32601, Message = "Method not found" };

    /// <summary>The parameters do not fit the method.</summary>
    public static JsonRpcErrorCodeDto InvalidParams => new() { Code = -32602, Message = "Invalid params" };

    /// <summary>The handler failed.</summary>
    public static JsonRpcErrorCodeDto InternalError => new() { Code = -32603, Message = "Internal error" };

    /// <summary>The request is valid, but what it addresses cannot do it now (a server-defined code).</summary>
    public static JsonRpcErrorCodeDto InvalidState => new() { Code = -32000, Message = "Invalid state" };
}
