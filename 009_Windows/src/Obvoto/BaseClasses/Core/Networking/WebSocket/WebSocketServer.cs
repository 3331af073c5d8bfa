/*
 * Runs an HttpListener on loopback prefixes, accepts WebSocket upgrades, and tracks each live
 * connection in a concurrent map keyed by the connection's Guid. StartAsync picks a port, starts
 * AcceptLoopAsync and can publish the port through an optional writer. The accept loop starts
 * AcceptClientAsync for each request without awaiting it, so every client's receive loop runs on
 * its own. AcceptClientAsync checks the upgrade and the Origin against the options saved by
 * StartAsync, and it wires the connection's events before adding the connection to the map. A
 * disconnect removes the entry, and sends look connections up in that same map.
 */
using System.Collections.Concurrent;
using System.Net;
using System.Net.WebSockets;
using System.Text;
using Microsoft.Extensions.Logging;

namespace Obvoto.BaseClasses.Core.Networking.WebSocket;

/// <summary>
/// A WebSocket server on the loopback interface (HttpListener), for the applications' plug-in
/// clients: it accepts upgrade requests from allowed origins and keeps one connection per client.
/// </summary>
public sealed class WebSocketServer : IWebSocketServer
{
    private readonly ILogger<WebSocketServer> _log;
    private readonly IWebSocketPortFileWriter? _portFileWriter;
    /// <summary>
    /// Entries are added when a handshake succeeds and removed by the connection's Disconnected
    /// event.
    /// </summary>
    private readonly ConcurrentDictionary<Guid, IWebSocketClientConnection> _connections = new();
    private HttpListener? _listener;
    /// <summary>
    /// Null makes AcceptClientAsync refuse every client; it is set only after a successful start.
    /// </summary>
    private WebSocketStartOptions? _options;
    private Task? _acceptLoop;

    public WebSocketServer(ILogger<WebSocketServer> log, IWebSocketPortFileWriter? portFileWriter = null)
    {
        _log = log;
        _portFileWriter = portFileWriter;
    }

    public IReadOnlyDictionary<Guid, IWebSocketClientConnection> Connections => _connections;

    public bool IsListening => _listener?.IsListening == true;

    public uint? ListeningPort { get; private set; }

    public event EventHandler<IWebSocketClientConnection>? ClientConnected;

    public event EventHandler<IWebSocketClientConnection>? ClientDisconnected;

    public event EventHandler<MessageReceivedEventArgs>? MessageReceived;

    public async ValueTask<bool> StartAsync(WebSocketStartOptions options)
    {
        // A second start while listening keeps the current port and options and still reports
        // success.
        if (IsListening)
        {
            return true;
        }

        static IEnumerable<string> Prefixes(uint port) => [$"http://127.0.0.1:{port}/", $"http://localhost:{port}/"];
        // Example: options (0, 0, origin) take the any-free-port path, while (8000, 8010, origin)
        // search that range; either way the listener and port come back through out parameters.
        bool started = options.MinPort == 0
            ? LoopbackHttpListener.TryStartOnAvailablePort(Prefixes, _log, nameof(WebSocketServer), out _listener, out uint port)
            : LoopbackHttpListener.TryStartInPortRange(options.MinPort, options.MaxPort, Prefixes, _log, nameof(WebSocketServer), out _listener, out port);
        if (!started)
        {
            return false;
        }

        _options = options;
        ListeningPort = port;
        _log.LogInformation("WebSocket server listening on port {Port}", port);
        // The accept loop starts before the port file is written, so a client can connect in
        // between.
        _acceptLoop = AcceptLoopAsync(_listener!);
        if (_portFileWriter is not null)
        {
            await _portFileWriter.WritePortAsync((int)port);
        }

        return true;
    }

    public async Task StopAsync()
    {
        // The listener is taken and cleared first, so a second StopAsync finds null and returns at
        // once.
        var listener = _listener;
        _listener = null;
        ListeningPort = null;
        if (listener is null)
        {
            return;
        }

        listener.Stop();
        listener.Close();
        // Closing a connection ends its receive loop, whose Disconnected handler then removes it
        // from _connections.
        await Task.WhenAll(_connections.Values.Select(connection => connection.CloseAsync()));
        if (_acceptLoop is not null)
        {
            // The loop ends once the stopped listener makes GetContextAsync throw or IsListening
            // turn false.
            await _acceptLoop;
        }
    }

    /// <summary>
    /// An unknown client id gives false without throwing.
    /// </summary>
    public Task<bool> SendMessageAsync(Guid clientId, ReadOnlyMemory<byte> data, WebSocketMessageType msgType, CancellationToken token = default)
        => _connections.TryGetValue(clientId, out var connection)
            ? connection.SendMessageAsync(data, msgType, token)
            : Task.FromResult(false);

    public Task<bool> SendMessageAsync(Guid clientId, string data, CancellationToken token = default)
        => SendMessageAsync(clientId, Encoding.UTF8.GetBytes(data), WebSocketMessageType.Text, token);

    public Task BroadcastMessageAsync(ReadOnlyMemory<byte> data, WebSocketMessageType msgType, CancellationToken token = default)
        => Task.WhenAll(_connections.Values.Select(connection => connection.SendMessageAsync(data, msgType, token)));

    public Task BroadcastMessageAsync(string data, CancellationToken token = default)
        => BroadcastMessageAsync(Encoding.UTF8.GetBytes(data), WebSocketMessageType.Text, token);

    public void Dispose()
    {
        // Dispose does not wait for the accept loop. Each connection's Dispose raises its
        // Disconnected, which removes that connection from the map.
        _listener?.Close();
        _listener = null;
        foreach (var connection in _connections.Values)
        {
            connection.Dispose();
        }
    }

    private async Task AcceptLoopAsync(HttpListener listener)
    {
        // Only the exceptions of a stopped or closed listener end the loop; problems with a single
        // request are handled in AcceptClientAsync.
        while (listener.IsListening)
        {
            HttpListenerContext context;
            try
            {
                context = await listener.GetContextAsync();
            }
            catch (Exception e) when (e is HttpListenerException or ObjectDisposedException or InvalidOperationException)
            {
                break;
            }

            // Not awaited: AcceptClientAsync lasts until its client disconnects, so awaiting it
            // would serve one client at a time.
            _ = AcceptClientAsync(context);
        }
    }

    private async Task AcceptClientAsync(HttpListenerContext context)
    {
        // Plain HTTP requests get 400 and no connection.
        if (!context.Request.IsWebSocketRequest)
        {
            context.Response.StatusCode = (int)HttpStatusCode.BadRequest;
            context.Response.Close();
            return;
        }

        string? origin = context.Request.Headers["Origin"];
        // A missing Origin header passes only when all origins are allowed.
        if (_options?.IsOriginAllowed(origin) != true)
        {
            _log.LogWarning("Refused a WebSocket client from origin {Origin}", origin);
            context.Response.StatusCode = (int)HttpStatusCode.Forbidden;
            context.Response.Close();
            return;
        }

        HttpListenerWebSocketContext webSocketContext;
        try
        {
            webSocketContext = await context.AcceptWebSocketAsync(subProtocol: null);
        }
        catch (Exception e) when (e is WebSocketException or HttpListenerException or InvalidOperationException)
        {
            _log.LogWarning(e, "WebSocket handshake failed");
            return;
        }

        var connection = new WebSocketClientConnection(webSocketContext.WebSocket, _log);
        // The captured connection lets MessageReceivedEventArgs name the client that sent the
        // message.
        connection.MessageReceived += (_, message) => MessageReceived?.Invoke(this, new MessageReceivedEventArgs(connection, message));
        connection.Disconnected += (_, _) =>
        {
            // TryRemove makes ClientDisconnected fire at most once per connection, and only for a
            // connection that was added.
            if (_connections.TryRemove(connection.Guid, out _))
            {
                _log.LogInformation("WebSocket client {Client} disconnected", connection.Guid);
                ClientDisconnected?.Invoke(this, connection);
            }
        };
        // Added after the event handlers are wired but before ClientConnected fires, so
        // subscribers already find it in Connections.
        _connections[connection.Guid] = connection;
        _log.LogInformation("WebSocket client {Client} connected", connection.Guid);
        ClientConnected?.Invoke(this, connection);
        // Awaiting the loop keeps this task running for the connection's whole lifetime.
        await connection.ReceiveLoopAsync();
    }
}
