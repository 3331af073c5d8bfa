using System.Text.Json;
using System.Text.Json.Serialization.Metadata;

namespace Obvoto.BaseClasses.Core.Networking.WebSocket.JsonRpc;

/// <summary>A request a handler receives: its method and parameters, and the means to answer it.</summary>
public class JsonRpcRequest
{
    private readonly Func<Type, JsonTypeInfo> _typeInfo;

    internal JsonRpcRequest(Guid clientId, JsonElement? id, string method, JsonElement? parameters, Func<Type, JsonTypeInfo> typeInfo)
    {
        ClientId = clientId;
        Id = id;
        Method = method;
        Params = parameters;
        _typeInfo = typeInfo;
    }

    /// <summary>The connection the request came from.</summary>
    public Guid ClientId { get; }

    /// <summary>The request's id; null for a notification.</summary>
    public JsonElement? Id { get; }

    public string Method { get; }

    /// <summary>The parameters as sent.</summary>
    public JsonElement? Params { get; }

    /// <summary>A response that carries <paramref name="result"/>.</summary>
    public JsonRpcResponseDto CreateReply<TResult>(TResult result)
        => new() { Id = Id, Result = JsonSerializer.SerializeToElement(result, _typeInfo(typeof(TResult))) };

    /// <summary>A response that carries <paramref name="error"/>.</summary>
    public JsonRpcResponseDto CreateErrorReply(JsonRpcErrorCodeDto error) => new() { Id = Id, Error = error };

    internal TParams? DeserializeParams<TParams>()
        => Params is { } parameters ? (TParams?)parameters.Deserialize(_typeInfo(typeof(TParams))) : default;

    internal Func<Type, JsonTypeInfo> TypeInfo => _typeInfo;
}

/// <summary>A request whose parameters were read as <typeparamref name="TRequestParams"/>.</summary>
public sealed class JsonRpcRequest<TRequestParams> : JsonRpcRequest
{
    internal JsonRpcRequest(JsonRpcRequest request, TRequestParams requestParams)
        : base(request.ClientId, request.Id, request.Method, request.Params, request.TypeInfo)
    {
        RequestParams = requestParams;
    }

    public TRequestParams RequestParams { get; }
}
