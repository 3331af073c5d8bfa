/*
 * Both tests replace HttpClient's message handler with Bridge, so no HTTP call leaves the process.
 * The chat test also serves a real WebSocket from an HttpListener on a free loopback port. That
 * port is written into the bridge's reply, so the client connects back to the test. The test
 * drives the client's event stream by hand through its async enumerator. It sends server frames in
 * a fixed order and reads the client's frames one receive at a time.
 */
using System.Net;
using System.Net.WebSockets;
using System.Text;
using System.Text.Json.Nodes;
using Microsoft.Extensions.Logging.Abstractions;
using NSubstitute;
using Obvoto.BaseClasses.Core.Networking;
using Obvoto.BaseClasses.WinUI;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.Prompter.Datatypes.Enums;
using Obvoto.Prompter.Models.Chat;
using Obvoto.Prompter.Rendering;
using Xunit;

namespace Obvoto.Tests.Studio;

// A Kick chatroom as the prompter's chat client reads it. The chat bridge (answered by a stub handler) names
// the realtime socket, here a Pusher-like WebSocket server on 127.0.0.1: the client subscribes to the chatroom, answers
// the server's ping, and turns its events into chat messages (a repeated one once) and removals of a deleted message
// and of a banned user's messages. The platform provider (its API answered by a stub handler) finds the signed-in user,
// also one without a picture, and reads their own channel's live status.
public sealed class KickChatTests : IDisposable
{
	/// <summary>
	/// xUnit builds a new instance for each test, so each test binds its own listener and Dispose
	/// closes it.
	/// </summary>
	private readonly HttpListener _listener;
	/// <summary>
	/// The port goes into the realtime url the stub bridge returns; this is what points the
	/// client's socket at this listener.
	/// </summary>
	private readonly uint _port;

	/// <summary>
	/// The helper is handed a function that builds the listener prefix for a candidate port. If no
	/// port can be bound, the assertion fails the constructor and with it the test.
	/// </summary>
	public KickChatTests() =>
		Assert.True(LoopbackHttpListener.TryStartOnAvailablePort(port => [$"http://127.0.0.1:{port}/"], NullLogger.Instance, "pusher", out _listener!, out _port));

	public void Dispose() => _listener.Close();

	/// <summary>
	/// The data is a JSON string nested inside the frame, not an object, so each payload is
	/// serialized twice. The channel matches the chatroom id "42" used in the ChatSourceKey.
	/// </summary>
	private static string Event(string name, string data) => new JsonObject { ["event"] = name, ["channel"] = "chatrooms.42.v2", ["data"] = data }.ToJsonString();

	[Fact]
	public async Task AChatroom_IsSubscribed_AndItsMessagesAndRemovalsArrive()
	{
		// Captures the path and body of the bridge call for the assertion at the end; a second
		// call would overwrite the first.
		string? bridgeRequest = null;
		var bridge = new HttpClient(new Bridge(async request =>
		{
			bridgeRequest = $"{request.RequestUri!.AbsolutePath} {await request.Content!.ReadAsStringAsync()}";
			// The $$ raw string keeps single braces literal for JSON, while {{_port}} is
			// interpolated.
			return new HttpResponseMessage(HttpStatusCode.OK) { Content = new StringContent($$"""{"provider":"pusher","url":"ws://127.0.0.1:{{_port}}/"}""") };
		}));
		var client = new ChatClientFactory(bridge, NullLoggerFactory.Instance, Substitute.For<ILocalizationManager>()).Create(ChatPlatform.Kick, Substitute.For<IChatAuthProvider>());
		// The 20-second token bounds the whole read, so a client that never yields ends the test
		// instead of hanging it.
		using var stop = new CancellationTokenSource(TimeSpan.FromSeconds(20));
		var events = client.ReadEventsAsync(new ChatSourceKey("source-1", "42", "broadcaster-1"), new ChatResumeState(), stop.Token).GetAsyncEnumerator(stop.Token);

		// MoveNextAsync must start before the socket is accepted: the client calls the bridge and
		// dials the socket only once enumeration begins, and until then GetContextAsync would
		// wait.
		var reading = events.MoveNextAsync();
		var socket = (await (await _listener.GetContextAsync()).AcceptWebSocketAsync(null)).WebSocket;
		// Frames are exchanged in handshake order: the client's subscribe, then the server's ping,
		// then the client's pong.
		var subscribe = await ReceiveAsync(socket);
		await SendAsync(socket, """{"event":"pusher:ping","data":{}}""");
		var pong = await ReceiveAsync(socket);
		const string message = """{"id":"m1","content":"Hello","sender":{"id":7,"username":"jane","identity":{"color":"#FF0000","badges":[{"type":"moderator","text":"Mod"}]}},"metadata":{"original_sender":{"username":"bob"},"original_message":{"id":"m0","content":"Hi"}}}""";
		await SendAsync(socket, Event("App\\Events\\ChatMessageEvent", message));
		// The same message is sent twice, yet received[1] is expected to be the removal, which
		// shows the repeat produced no second event.
		await SendAsync(socket, Event("App\\Events\\ChatMessageEvent", message));
		await SendAsync(socket, Event("App\\Events\\MessageDeletedEvent", """{"message":{"id":"m1"}}"""));
		await SendAsync(socket, Event("App\\Events\\UserBannedEvent", """{"user":{"id":7}}"""));

		var received = new List<ChatEvent>();
		// Stops after three events. If the stream ends sooner, `await reading` is false and the
		// index checks below fail.
		while (received.Count < 3 && await reading)
		{
			received.Add(events.Current);
			reading = events.MoveNextAsync();
		}
		stop.Cancel();

		Assert.Equal("""/api/realtime {"client":{"id":"source-1","type":"prompter"},"capabilities":{"accepted_providers":["pusher"]}}""", bridgeRequest);
		Assert.Equal("""{"event":"pusher:subscribe","data":{"auth":"","channel":"chatrooms.42.v2"}}""", subscribe);
		Assert.Equal("""{"event":"pusher:pong","data":{}}""", pong);
		var chat = Assert.IsType<PrompterKickChatMessage>(Assert.IsType<ChatMessageEvent>(received[0]).Message);
		Assert.Equal(("m1", "source-1", "broadcaster-1", "7", "jane", "#FF0000", "Hello"), (chat.Id, chat.SourceId, chat.BroadcasterId, chat.UserId, chat.Username, chat.UserColor, chat.Text));
		// The reply takes its id and text from metadata.original_message, and both name fields
		// from original_sender's username.
		Assert.Equal(new PrompterChatReplyData("m0", "bob", "bob", "Hi"), chat.Reply);
		Assert.Equal([new PrompterChatBadge("moderator", "Mod", null)], chat.Badges);
		Assert.Equal(new ChatMessageRemoval("source-1", "m1"), received[1]);
		Assert.Equal(new ChatUserMessagesRemoval("source-1", "7"), received[2]);
	}

	[Fact]
	public async Task TheSignedInUser_WithoutAPicture_IsFound_AndTheirOwnChannelIsRead()
	{
		// The stub answers by path and query; any other request gets an empty data list.
		var api = new HttpClient(new Bridge(request => Task.FromResult(new HttpResponseMessage(HttpStatusCode.OK)
		{
			Content = new StringContent(request.RequestUri!.PathAndQuery switch
			{
				"/public/v1/users" => """{"data":[{"user_id":42,"name":"Jane","profile_picture":""}]}""",
				"/public/v1/channels?broadcaster_user_id=42" => """{"data":[{"broadcaster_user_id":42,"slug":"jane","stream":{"is_live":true,"viewer_count":5}}]}""",
				_ => """{"data":[]}""",
			}),
		})));
		var kick = new ChatPlatformProviderFactory(api, Substitute.For<IApplicationConfiguration>(), NullLoggerFactory.Instance).Create(ChatPlatform.Kick, Substitute.For<IChatAuthProvider>());

		var user = await kick.GetUserAsync();
		Assert.Equal(("Jane", "42"), (user?.DisplayName, user?.Identifier));
		// Passing null reads the signed-in user's own channel, which is why the stub answers the
		// query for broadcaster_user_id=42, the id returned by /users.
		Assert.Equal(new LiveStatus(true, 5), await kick.GetIsLiveAsync(null));
	}

	private static Task SendAsync(WebSocket socket, string text) =>
		socket.SendAsync(Encoding.UTF8.GetBytes(text), WebSocketMessageType.Text, true, CancellationToken.None);

	/// <summary>
	/// Reads a single receive into a 4096-byte buffer with its own 10-second timeout. Each short
	/// control frame sent here arrives in that one read.
	/// </summary>
	private static async Task<string> ReceiveAsync(WebSocket socket)
	{
		var buffer = new byte[4096];
		var result = await socket.ReceiveAsync(buffer, new CancellationTokenSource(TimeSpan.FromSeconds(10)).Token);
		return Encoding.UTF8.GetString(buffer, 0, result.Count);
	}

	/// <summary>
	/// Hands every request to the given function and ignores the cancellation token.
	/// </summary>
	private sealed class Bridge(Func<HttpRequestMessage, Task<HttpResponseMessage>> respond) : HttpMessageHandler
	{
		protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken) => respond(request);
	}
}
