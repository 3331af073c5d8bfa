/*
 * ConnectAsync does the handshake on the caller's task, reading Hello and Identified straight from
 * the new socket. Only after that does it store the socket and start ReceiveLoopAsync in the
 * background. CallAsync registers a completion in _pending under a fresh request id, sends under
 * _sendLock, and waits for the receive loop to complete that entry with the response's "d" object.
 * _socket is the one current connection. DisconnectAsync and the receive loop both clear it and
 * fail pending calls, but only a loop whose socket is still current raises ConnectionClosed.
 */
using System.Collections.Concurrent;
using System.Net.WebSockets;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using Microsoft.Extensions.Logging;

namespace Obvoto.WaveLink.Services.Obs;

/// <summary>
/// Client of the obs-websocket protocol (version 5) that OBS Studio serves: Hello, Identify with
/// the salted SHA-256 challenge when a password is set, then requests matched to their responses
/// by request id. Events are not subscribed.
/// </summary>
internal sealed class ObsWebSocketService : IObsWebSocketService, IDisposable
{
    /// <summary>
    /// Values of the "op" field that this client sends or checks.
    /// </summary>
    private const int OpHello = 0;
    private const int OpIdentify = 1;
    private const int OpIdentified = 2;
    private const int OpRequest = 6;
    private const int OpRequestResponse = 7;
    /// <summary>
    /// Compared with the close status when the reply to Identify is a close frame instead of
    /// Identified.
    /// </summary>
    private const int AuthenticationFailedCloseCode = 4009;

    private readonly ILogger<ObsWebSocketService> _log;
    /// <summary>
    /// In-flight requests by requestId: added and removed by CallAsync, completed by the receive
    /// loop, failed on close.
    /// </summary>
    private readonly ConcurrentDictionary<string, TaskCompletionSource<JsonObject>> _pending = new();
    /// <summary>
    /// One send at a time, since a ClientWebSocket supports only one outstanding send.
    /// </summary>
    private readonly SemaphoreSlim _sendLock = new(1, 1);
    private ClientWebSocket? _socket;
    private CancellationTokenSource? _receiveCts;

    public ObsWebSocketService(ILogger<ObsWebSocketService> log)
    {
        _log = log;
    }

    public bool IsConnected => _socket?.State == WebSocketState.Open;

    public event EventHandler? ConnectionClosed;

    public event EventHandler? Connected;

    public async Task ConnectAsync(string host, string? password, CancellationToken ct = default)
    {
        // Closes any earlier connection first, which also fails that connection's pending calls.
        await DisconnectAsync();

        var socket = new ClientWebSocket();
        await socket.ConnectAsync(new Uri($"ws://{host}"), ct);

        // Reads directly here because no receive loop is running yet.
        JsonObject hello = await ReceiveMessageAsync(socket, ct)
            ?? throw new WebSocketException("OBS closed the connection before its Hello");
        if (hello["op"]?.GetValue<int>() != OpHello)
        {
            throw new WebSocketException("OBS did not start with Hello");
        }

        JsonObject identify = new() { ["rpcVersion"] = 1, ["eventSubscriptions"] = 0 };
        // Hello has an authentication object only when OBS has a password set; otherwise any given
        // password is ignored.
        if (hello["d"]?["authentication"] is JsonObject authentication)
        {
            if (string.IsNullOrEmpty(password))
            {
                throw new ObsAuthenticationException("OBS requires a password");
            }

            identify["authentication"] = CreateAuthenticationString(password,
                authentication["salt"]!.GetValue<string>(), authentication["challenge"]!.GetValue<string>());
        }

        await SendAsync(socket, new JsonObject { ["op"] = OpIdentify, ["d"] = identify }, ct);

        JsonObject? identified = await ReceiveMessageAsync(socket, ct);
        // Null means OBS answered Identify with a close frame.
        if (identified is null)
        {
            if (socket.CloseStatus == (WebSocketCloseStatus)AuthenticationFailedCloseCode)
            {
                throw new ObsAuthenticationException(socket.CloseStatusDescription ?? "Authentication failed");
            }

            throw new WebSocketException($"OBS closed the connection: {socket.CloseStatusDescription}");
        }

        if (identified["op"]?.GetValue<int>() != OpIdentified)
        {
            throw new WebSocketException("OBS did not confirm Identify");
        }

        // Stored only after Identified, so IsConnected stays false during the handshake.
        _socket = socket;
        _receiveCts = new CancellationTokenSource();
        // Not awaited, so ConnectAsync returns once the handshake is done; the loop reports its
        // own end.
        _ = ReceiveLoopAsync(socket, _receiveCts.Token);
        Connected?.Invoke(this, EventArgs.Empty);
    }

    public async Task DisconnectAsync()
    {
        ClientWebSocket? socket = _socket;
        _socket = null;
        // Cancelling ends the receive loop's pending read.
        _receiveCts?.Cancel();
        if (socket is null)
        {
            return;
        }

        try
        {
            // A socket OBS has already closed is only disposed.
            if (socket.State == WebSocketState.Open)
            {
                await socket.CloseAsync(WebSocketCloseStatus.NormalClosure, null, CancellationToken.None);
            }
        }
        catch (WebSocketException ex)
        {
            _log.LogDebug(ex, "Closing the OBS connection failed");
        }
        finally
        {
            socket.Dispose();
            // Pending calls fail instead of waiting forever; CallAsync's finally removes their
            // entries.
            FailPending(new WebSocketException("The OBS connection was closed"));
        }
    }

    public async Task<T> CallAsync<T>(string requestType, object? requestData = null, CancellationToken ct = default)
    {
        // Captured once, so a reconnect during the call cannot move the request to another socket.
        ClientWebSocket socket = _socket ?? throw new InvalidOperationException("Not connected to OBS");
        string requestId = Guid.NewGuid().ToString("N");
        // Keeps the caller's continuation from running inline on the receive loop, which would
        // hold up reading later messages.
        var completion = new TaskCompletionSource<JsonObject>(TaskCreationOptions.RunContinuationsAsynchronously);
        // Registered before sending, so a fast response always finds its entry.
        _pending[requestId] = completion;

        JsonObject d = new() { ["requestType"] = requestType, ["requestId"] = requestId };
        if (requestData is not null)
        {
            // Any other object goes through System.Text.Json, e.g. new { inputName = "Mic" }
            // becomes {"inputName":"Mic"}.
            d["requestData"] = requestData as JsonNode ?? JsonSerializer.SerializeToNode(requestData);
        }

        try
        {
            await SendAsync(socket, new JsonObject { ["op"] = OpRequest, ["d"] = d }, ct);
            // On cancellation the request is still sent; the entry is removed below, so a late
            // response is dropped.
            JsonObject response = await completion.Task.WaitAsync(ct);

            JsonNode? status = response["requestStatus"];
            // A missing status and a false result both throw.
            if (status?["result"]?.GetValue<bool>() != true)
            {
                throw new InvalidOperationException(
                    $"OBS request {requestType} failed ({status?["code"]}): {status?["comment"]}");
            }

            // Detached from the response tree so the caller can attach the returned node
            // elsewhere.
            JsonNode? data = response["responseData"]?.DeepClone();
            if (data is T node)
            {
                return node;
            }

            // A request with no responseData gives default(T), e.g. null for a class.
            return data is null ? default! : data.Deserialize<T>()!;
        }
        finally
        {
            _pending.TryRemove(requestId, out _);
        }
    }

    public void Dispose()
    {
        _receiveCts?.Cancel();
        _socket?.Dispose();
        _sendLock.Dispose();
    }

    /// <summary>
    /// base64(sha256(base64(sha256(password + salt)) + challenge)), as obs-websocket 5 expects.
    /// </summary>
    internal static string CreateAuthenticationString(string password, string salt, string challenge)
    {
        // The first hash is hashed as base64 text, not as raw bytes.
        string secret = Convert.ToBase64String(SHA256.HashData(Encoding.UTF8.GetBytes(password + salt)));
        return Convert.ToBase64String(SHA256.HashData(Encoding.UTF8.GetBytes(secret + challenge)));
    }

    private async Task ReceiveLoopAsync(ClientWebSocket socket, CancellationToken ct)
    {
        try
        {
            while (!ct.IsCancellationRequested)
            {
                JsonObject? message = await ReceiveMessageAsync(socket, ct);
                if (message is null)
                {
                    break;
                }

                // Messages other than responses, and responses whose id is not pending, are
                // dropped.
                if (message["op"]?.GetValue<int>() == OpRequestResponse
                    && message["d"] is JsonObject d
                    && d["requestId"]?.GetValue<string>() is { } requestId
                    && _pending.TryGetValue(requestId, out TaskCompletionSource<JsonObject>? completion))
                {
                    // TrySetResult, as FailPending or a cancelled caller may already have ended
                    // the entry.
                    completion.TrySetResult(d);
                }
            }
        }
        catch (Exception ex) when (ex is WebSocketException or OperationCanceledException or JsonException)
        {
            // The close handling below runs after a caught error as after a normal end.
            _log.LogDebug(ex, "OBS receive loop ended");
        }

        // Only a connection that is still the current one reports the close; a disconnect asked
        // for by the app has already cleared it.
        if (ReferenceEquals(_socket, socket))
        {
            _socket = null;
            socket.Dispose();
            FailPending(new WebSocketException("The OBS connection was closed"));
            ConnectionClosed?.Invoke(this, EventArgs.Empty);
        }
    }

    private void FailPending(Exception ex)
    {
        // A ConcurrentDictionary can be enumerated while CallAsync's finally removes entries.
        foreach (TaskCompletionSource<JsonObject> completion in _pending.Values)
        {
            completion.TrySetException(ex);
        }
    }

    private async Task SendAsync(ClientWebSocket socket, JsonObject message, CancellationToken ct)
    {
        byte[] bytes = Encoding.UTF8.GetBytes(message.ToJsonString());
        // WaitAsync is outside the try, so a cancelled wait never calls Release.
        await _sendLock.WaitAsync(ct);
        try
        {
            await socket.SendAsync(bytes, WebSocketMessageType.Text, true, ct);
        }
        finally
        {
            _sendLock.Release();
        }
    }

    private static async Task<JsonObject?> ReceiveMessageAsync(ClientWebSocket socket, CancellationToken ct)
    {
        // Larger messages are assembled over several reads, e.g. 40 KB takes reads of 16, 16 and 8
        // KB.
        var buffer = new byte[16 * 1024];
        using var message = new MemoryStream();
        while (true)
        {
            WebSocketReceiveResult result = await socket.ReceiveAsync(buffer, ct);
            // Bytes already gathered for a partial message are discarded.
            if (result.MessageType == WebSocketMessageType.Close)
            {
                return null;
            }

            message.Write(buffer, 0, result.Count);
            if (result.EndOfMessage)
            {
                // JSON that is not an object gives null, which callers treat like a close; invalid
                // JSON throws JsonException.
                return JsonNode.Parse(message.ToArray()) as JsonObject;
            }
        }
    }
}
