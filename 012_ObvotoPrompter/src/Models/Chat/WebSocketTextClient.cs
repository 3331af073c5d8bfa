using System.Buffers;
using System.Net.WebSockets;
using System.Text;
using Microsoft.Extensions.Logging;

namespace Obvoto.Prompter.Models.Chat;

/// <summary>
/// Thin shared wrapper over a connected <c>WebSocket</c>: send text frames,
/// receive messages until the server closes. Platform-specific auth and
/// parsing stay in the per-platform reader implementation.
/// </summary>
internal sealed partial class WebSocketTextClient : IDisposable {

	private readonly WebSocket _socket;
	private readonly ILogger _logger;

	private const int ReceiveBufferSize = 8192;

	public WebSocketTextClient(WebSocket socket, ILogger logger) {
		_socket = socket;
		_logger = logger;
	}

	public static async Task<WebSocketTextClient> ConnectAsync(Uri uri, ILogger logger, CancellationToken ct) {
		var socket = new ClientWebSocket();
		try {
			await socket.ConnectAsync(uri, ct);
		}
		catch {
			socket.Dispose();
			throw;
		}
		return new WebSocketTextClient(socket, logger);
	}

	public async Task SendAsync(string text, CancellationToken ct) {
		var bytes = Encoding.UTF8.GetBytes(text);
		await _socket.SendAsync(bytes.AsMemory(), WebSocketMessageType.Text, endOfMessage: true, ct);
	}

	/// <summary>
	/// Waits for one complete message. Returns null when the server closes
	/// OR the receive fails — either way the connection's over and
	/// the caller's loop should end.
	/// </summary>
	/// <remarks>
	/// Callers must keep at most one call in flight per socket.
	/// </remarks>
	public async Task<string?> ReceiveAsync(CancellationToken ct) {
		var buffer = ArrayPool<byte>.Shared.Rent(ReceiveBufferSize);
		var count = 0;
		try {
			ValueWebSocketReceiveResult result;
			do {
				// A full buffer would give ReceiveAsync zero bytes of room, so it grows first. For
				// example, a full 8192-byte rent becomes at least 16384.
				if (count == buffer.Length) {
					buffer = Grow(buffer, count);
				}
				try {
					result = await _socket.ReceiveAsync(buffer.AsMemory(count), ct);
				}
				catch (Exception ex) when (ex is not OperationCanceledException) {
					LogReceiveFailed(ex);
					return null;
				}
				// Bytes already gathered for a partial message are dropped on Close.
				if (result.MessageType == WebSocketMessageType.Close) {
					return null;
				}
				count += result.Count;
			} while (!result.EndOfMessage);
			// Decoding waits for the whole message, so a multi-byte character split across frames
			// still decodes.
			return Encoding.UTF8.GetString(buffer, 0, count);
		}
		finally {
			// Only the current buffer is returned here; Grow has already returned the earlier
			// ones.
			ArrayPool<byte>.Shared.Return(buffer);
		}
	}

	/// <summary>
	/// Waits for the next message, sending <paramref name="ping"/> once if
	/// nothing arrives within <paramref name="idleTimeout"/> and then waiting
	/// up to <paramref name="replyTimeout"/> more. The outstanding receive
	/// keeps running across the ping rather than being cancelled.
	/// </summary>
	/// <remarks>
	/// Same one-in-flight rule as <see cref="ReceiveAsync"/>.
	/// </remarks>
	public async Task<string?> ReceiveWithKeepaliveAsync(string ping, TimeSpan idleTimeout, TimeSpan replyTimeout, CancellationToken ct) {
		// Started once. WaitAsync times out the wait, not the receive, so the same task is awaited
		// again after the ping and no second receive is issued.
		var receive = ReceiveAsync(ct);
		try {
			return await receive.WaitAsync(idleTimeout, ct);
		}
		catch (TimeoutException) {
			// Sending while a receive is pending is allowed: one send and one receive may run at
			// once.
			await SendAsync(ping, ct);
		}
		// A second timeout throws TimeoutException to the caller, and the receive task keeps
		// running.
		return await receive.WaitAsync(replyTimeout, ct);
	}

	public void Dispose() => _socket.Dispose();

	/// <summary>
	/// Doubles the rented buffer, carrying <paramref name="count"/> received bytes over.
	/// </summary>
	private static byte[] Grow(byte[] buffer, int count) {
		// The pool may hand back more than requested; doubling uses the actual length.
		var larger = ArrayPool<byte>.Shared.Rent(buffer.Length * 2);
		buffer.AsSpan(0, count).CopyTo(larger);
		ArrayPool<byte>.Shared.Return(buffer);
		return larger;
	}

	[Microsoft.Extensions.Logging.LoggerMessage(Level = LogLevel.Debug, Message = "WebSocket receive failed")]
	private partial void LogReceiveFailed(Exception exception);
}
