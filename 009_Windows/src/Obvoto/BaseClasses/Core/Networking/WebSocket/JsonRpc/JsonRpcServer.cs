/*
 * Wraps a WebSocket server so that each text message a client sends is parsed as JSON-RPC,
 * dispatched to a registered handler, and answered on that same client. Control flows from the
 * server's MessageReceived event through OnMessageReceived to HandleMessageAsync, which splits
 * batches, and then to HandleRequestAsync, which validates one request, finds its handler and
 * turns failures into error responses. Handlers live in a concurrent map keyed by method name.
 * Serializer contexts sit in a record that is replaced whole on each addition. TypeInfoFor serves
 * both outgoing notifications and incoming requests, which get it as a delegate for reading their
 * params.
 */
using System.Collections.Concurrent;
using System.Net.WebSockets;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using Microsoft.Extensions.Logging;
using Obvoto.BaseClasses.Core.WebSocketServer.JsonRpc;

namespace Obvoto.BaseClasses.Core.Networking.WebSocket.JsonRpc;

/// <summary>
/// JSON-RPC 2.0 over a <see cref="IWebSocketServer"/>: text messages are read as requests (or
/// batches of them), handed to the handler registered for their method, and answered on the
/// connection they came from; notifications go to every client.
/// </summary>
public sealed class JsonRpcServer : IJsonRpcServer
{
    /// <summary>
    /// Used only when no added context knows a type; the Web defaults give camelCase names and
    /// case-insensitive reads, and the default resolver works by reflection.
    /// </summary>
    private static readonly JsonSerializerOptions FallbackOptions = new(JsonSerializerDefaults.Web) { TypeInfoResolver = new DefaultJsonTypeInfoResolver() };

    private readonly IWebSocketServer _server;
    private readonly ILogger<JsonRpcServer> _log;
    /// <summary>
    /// Keyed by exact, case-sensitive method name. Registering a name again replaces the earlier
    /// handler, and handlers can be added or removed while messages are being dispatched.
    /// </summary>
    private readonly ConcurrentDictionary<string, Func<JsonRpcRequest, Task<JsonRpcResponseDto>>> _handlers = new(StringComparer.Ordinal);
    /// <summary>
    /// Starts empty, so TypeInfoFor falls straight through to FallbackOptions until contexts are
    /// added.
    /// </summary>
    private ImmutableContexts _contexts = new([]);

    public JsonRpcServer(IWebSocketServer server, ILogger<JsonRpcServer> log)
    {
        _server = server;
        _log = log;
        // Messages are dispatched from construction on; Dispose unsubscribes before it disposes
        // the server.
        _server.MessageReceived += OnMessageReceived;
    }

    public IReadOnlyDictionary<Guid, IWebSocketClientConnection> Connections => _server.Connections;

    public bool IsListening => _server.IsListening;

    public uint? ListeningPort => _server.ListeningPort;

    public event EventHandler<IWebSocketClientConnection> ClientConnected
    {
        add => _server.ClientConnected += value;
        remove => _server.ClientConnected -= value;
    }

    public event EventHandler<IWebSocketClientConnection> ClientDisconnected
    {
        add => _server.ClientDisconnected += value;
        remove => _server.ClientDisconnected -= value;
    }

    public ValueTask<bool> StartAsync(WebSocketStartOptions options) => _server.StartAsync(options);

    public Task StopAsync() => _server.StopAsync();

    /// <summary>
    /// Builds a new array of the old contexts followed by the new ones and swaps the reference, so
    /// a TypeInfoFor loop already running keeps its old array and earlier contexts keep precedence.
    /// </summary>
    public void AddJsonSerializerContexts(params JsonSerializerContext[] context)
        => _contexts = new ImmutableContexts([.. _contexts.Contexts, .. context]);

    public void AddRequestHandler(string method, Func<JsonRpcRequest, Task<JsonRpcResponseDto>> requestHandler)
        => _handlers[method] = requestHandler;

    /// <summary>
    /// Wraps the typed handler in an untyped one. When params fail to deserialize or come out null,
    /// the reply is InvalidParams and the handler is not called.
    /// </summary>
    public void AddRequestHandler<TRequestParams>(string method, Func<JsonRpcRequest<TRequestParams>, Task<JsonRpcResponseDto>> requestHandler)
        => _handlers[method] = request =>
        {
            TRequestParams? requestParams;
            try
            {
                requestParams = request.DeserializeParams<TRequestParams>();
            }
            catch (Exception e) when (e is JsonException or NotSupportedException or InvalidOperationException)
            {
                _log.LogDebug(e, "Parameters of {Method} could not be read", request.Method);
                // A read failure is treated like absent params, so both reach the same
                // InvalidParams reply.
                requestParams = default;
            }

            // When TRequestParams is a non-nullable value type this null check never matches, so a
            // failed read reaches the handler as the type's default.
            return requestParams is null
                ? Task.FromResult(request.CreateErrorReply(JsonRpcErrorCodeDto.InvalidParams))
                : requestHandler(new JsonRpcRequest<TRequestParams>(request, requestParams));
        };

    /// <summary>
    /// Removing an unknown method does nothing. Later calls to a removed method get MethodNotFound,
    /// or no reply when they are notifications.
    /// </summary>
    public void RemoveRequestHandler(string method) => _handlers.TryRemove(method, out _);

    public Task SendNotificationAsync<TNotificationParams>(string method, TNotificationParams notificationParams, CancellationToken token = default)
    {
        // Null params are left out instead of being serialized. Other params use the metadata
        // TypeInfoFor picks for the declared type TNotificationParams, not for the runtime type.
        var notification = new JsonRpcNotificationRequestDto
        {
            Method = method,
            Params = notificationParams is null ? null : JsonSerializer.SerializeToElement(notificationParams, TypeInfoFor(typeof(TNotificationParams))),
        };
        // The envelope itself always uses the DTO source-generated context, independent of the
        // added contexts.
        return _server.BroadcastMessageAsync(JsonSerializer.Serialize(notification, JsonRpcDtoSerializerContext.Default.JsonRpcNotificationRequestDto), token);
    }

    public void Dispose()
    {
        _server.MessageReceived -= OnMessageReceived;
        _server.Dispose();
    }

    /// <summary>The serialization metadata for a parameter or result type: from the added contexts first.</summary>
    private JsonTypeInfo TypeInfoFor(Type type)
    {
        // Contexts are tried in the order they were added, and the first that returns metadata
        // wins; GetTypeInfo returns null for a type a context does not know.
        foreach (var context in _contexts.Contexts)
        {
            if (context.GetTypeInfo(type) is { } typeInfo)
            {
                return typeInfo;
            }
        }

        return FallbackOptions.GetTypeInfo(type);
    }

    /// <summary>
    /// Runs as an event handler that nothing awaits, so the raising receive loop can go on while
    /// this message is still handled, and every exception has to be caught and logged here.
    /// </summary>
    private async void OnMessageReceived(object? sender, MessageReceivedEventArgs e)
    {
        // Binary messages get no reply.
        if (e.Message.MessageType != WebSocketMessageType.Text)
        {
            return;
        }

        try
        {
            string? reply = await HandleMessageAsync(e.Client.Guid, e.Message.Text);
            // Null means nothing is owed, as for a lone notification or a batch made only of
            // notifications.
            if (reply is not null)
            {
                await e.Client.SendMessageAsync(reply);
            }
        }
        catch (Exception exception)
        {
            _log.LogError(exception, "JSON-RPC message from client {Client} could not be handled", e.Client.Guid);
        }
    }

    /// <summary>Answers one message: a response, an array of responses for a batch, or null when nothing is owed.</summary>
    internal async Task<string?> HandleMessageAsync(Guid clientId, string message)
    {
        JsonElement root;
        try
        {
            using var document = JsonDocument.Parse(message);
            // Clone detaches the element from the document, whose memory is released when the
            // using scope ends, so root stays valid across the awaits below.
            root = document.RootElement.Clone();
        }
        catch (JsonException)
        {
            // Unparsable text gets a ParseError response without an id, since none could be read.
            return Serialize(new JsonRpcResponseDto { Error = JsonRpcErrorCodeDto.ParseError });
        }

        // Any non-array root, even a bare number, goes down the single-request path, where
        // anything but an object is rejected with InvalidRequest.
        if (root.ValueKind != JsonValueKind.Array)
        {
            var response = await HandleRequestAsync(clientId, root);
            return response is null ? null : Serialize(response);
        }

        // An empty array [] is answered with one InvalidRequest object, not with an array.
        if (root.GetArrayLength() == 0)
        {
            return Serialize(new JsonRpcResponseDto { Error = JsonRpcErrorCodeDto.InvalidRequest });
        }

        var responses = new List<JsonRpcResponseDto>();
        // Entries are handled one after another, each awaited before the next, and each invalid
        // entry adds its own error response.
        foreach (var element in root.EnumerateArray())
        {
            if (await HandleRequestAsync(clientId, element) is { } response)
            {
                responses.Add(response);
            }
        }

        // Example: a batch of two calls and one notification yields "[r1,r2]" in request order; a
        // batch of three notifications yields null, so nothing is sent.
        return responses.Count == 0
            ? null
            : "[" + string.Join(",", responses.Select(Serialize)) + "]";
    }

    private async Task<JsonRpcResponseDto?> HandleRequestAsync(Guid clientId, JsonElement element)
    {
        JsonRpcRequestDto? dto = null;
        try
        {
            // A non-object element, such as 1 inside a batch, skips deserialization and ends in
            // InvalidRequest.
            dto = element.ValueKind == JsonValueKind.Object
                ? element.Deserialize(JsonRpcDtoSerializerContext.Default.JsonRpcRequestDto)
                : null;
        }
        catch (JsonException)
        {
        }

        // Only string and number ids are echoed; an id of any other kind makes the response carry
        // no id.
        JsonElement? id = dto?.Id is { ValueKind: JsonValueKind.String or JsonValueKind.Number } validId ? validId : null;
        // Example: {"jsonrpc":"1.0","method":"a","id":3} is answered with InvalidRequest and id 3.
        if (dto is null || dto.JsonRpc != "2.0" || string.IsNullOrEmpty(dto.Method))
        {
            return new JsonRpcResponseDto { Id = id, Error = JsonRpcErrorCodeDto.InvalidRequest };
        }

        // A request without an id gets no reply, even for a missing method or a failing handler,
        // but its handler still runs.
        bool isNotification = dto.Id is null;
        var request = new JsonRpcRequest(clientId, id, dto.Method, dto.Params, TypeInfoFor);
        if (!_handlers.TryGetValue(dto.Method, out var handler))
        {
            return isNotification ? null : request.CreateErrorReply(JsonRpcErrorCodeDto.MethodNotFound);
        }

        JsonRpcResponseDto? response;
        try
        {
            // A handler exception becomes InternalError, and a null response is turned into
            // InternalError below.
            response = await handler(request);
        }
        catch (Exception e)
        {
            _log.LogError(e, "JSON-RPC handler for {Method} failed", dto.Method);
            response = request.CreateErrorReply(JsonRpcErrorCodeDto.InternalError);
        }

        if (isNotification)
        {
            return null;
        }

        return response ?? request.CreateErrorReply(JsonRpcErrorCodeDto.InternalError);
    }

    private static string Serialize(JsonRpcResponseDto response)
        => JsonSerializer.Serialize(response, JsonRpcDtoSerializerContext.Default.JsonRpcResponseDto);

    /// <summary>The added contexts, replaced as a whole so readers never see a list being changed.</summary>
    private sealed record ImmutableContexts(JsonSerializerContext[] Contexts);
}
