/*
 * Runs the real JSON-RPC and WebSocket servers per test through IAsyncLifetime. InitializeAsync
 * registers the handlers, starts the server on a port read back from ListeningPort and connects
 * the client; DisposeAsync closes the client before stopping and disposing the server. Tests speak
 * raw JSON through the SendJsonAsync and ReceiveJsonAsync helpers and check ids, results and
 * JSON-RPC error codes.
 */
using System.Net.WebSockets;
using System.Text.Json;
using Microsoft.Extensions.DependencyInjection;
using Obvoto.BaseClasses.Core.Networking.WebSocket;
using Obvoto.BaseClasses.Core.Networking.WebSocket.JsonRpc;
using Xunit;

namespace Obvoto.Tests.Shared;

// The JSON-RPC server over the WebSocket server, registered as the frame registers them, answering a
// ClientWebSocket on 127.0.0.1.
public sealed class JsonRpcServerTests : IAsyncLifetime
{
    private readonly IJsonRpcServer _server = new ServiceCollection()
        .AddLogging()
        .AddSingleton<IWebSocketServer, WebSocketServer>()
        .AddSingleton<IJsonRpcServer, JsonRpcServer>()
        .BuildServiceProvider()
        .GetRequiredService<IJsonRpcServer>();

    private readonly ClientWebSocket _client = new();

    public sealed record EchoParams(string Text);

    public async Task InitializeAsync()
    {
        // Answers with the text upper-cased, so "hi" comes back as "HI".
        _server.AddRequestHandler<EchoParams>("echo", request => request.CreateReply(request.RequestParams.Text.ToUpperInvariant()).AsTask());
        // A throwing handler is what the -32603 internal-error case exercises.
        _server.AddRequestHandler("fail", _ => throw new InvalidOperationException("handler broke"));
        Assert.True(await _server.StartAsync(WebSocketStartOptions.CreateDynamic(WebSocketStartOptions.AllOriginsAllowed)));
        await _client.ConnectAsync(new Uri($"ws://127.0.0.1:{_server.ListeningPort}/"), CancellationToken.None);
    }

    public async Task DisposeAsync()
    {
        _client.Dispose();
        await _server.StopAsync();
        _server.Dispose();
    }

    [Fact]
    public async Task Client_GetsTheAnswer_AnErrorForAnUnknownMethod_AndTheNotifications()
    {
        var answer = await _client.SendJsonAsync("""{"jsonrpc":"2.0","id":7,"method":"echo","params":{"text":"hi"}}""");
        var unknown = await _client.SendJsonAsync("""{"jsonrpc":"2.0","id":"x","method":"noSuchMethod"}""");
        // Sent after both answers were read, so it is the next message the client receives.
        await _server.SendNotificationAsync("devicesChanged", new EchoParams("added"));
        var notification = await _client.ReceiveJsonAsync();

        Assert.Equal(7, answer.GetProperty("id").GetInt32());
        Assert.Equal("HI", answer.GetProperty("result").GetString());
        Assert.Equal("x", unknown.GetProperty("id").GetString());
        // -32601 is JSON-RPC's method-not-found code, and the error keeps the request's string id.
        Assert.Equal(-32601, unknown.GetProperty("error").GetProperty("code").GetInt32());
        Assert.Equal("devicesChanged", notification.GetProperty("method").GetString());
        Assert.Equal("added", notification.GetProperty("params").GetProperty("text").GetString());
    }

    /// <summary>
    /// The cases give a parse error for broken JSON and an invalid request for a missing jsonrpc
    /// member or an empty batch. Params given as a string give invalid params, and a handler that
    /// throws gives an internal error.
    /// </summary>
    [Theory]
    [InlineData("{not json", -32700)]
    [InlineData("""{"id":1,"method":"echo"}""", -32600)]
    [InlineData("[]", -32600)]
    [InlineData("""{"jsonrpc":"2.0","id":1,"method":"echo","params":"text"}""", -32602)]
    [InlineData("""{"jsonrpc":"2.0","id":1,"method":"fail"}""", -32603)]
    public async Task FaultyRequest_IsAnsweredWithItsError(string message, int code)
    {
        var answer = await _client.SendJsonAsync(message);

        Assert.Equal(code, answer.GetProperty("error").GetProperty("code").GetInt32());
    }

    [Fact]
    public async Task Batch_IsAnsweredForItsRequestsOnly()
    {
        // The first two entries have no id, so as notifications they get no answer, even for the
        // unknown method; only id 2 is answered.
        var answers = await _client.SendJsonAsync("""
            [{"jsonrpc":"2.0","method":"echo","params":{"text":"note"}},
             {"jsonrpc":"2.0","method":"noSuchMethod"},
             {"jsonrpc":"2.0","id":2,"method":"echo","params":{"text":"b"}}]
            """);

        Assert.Equal("B", Assert.Single(answers.EnumerateArray()).GetProperty("result").GetString());
    }

    [Fact]
    public async Task ClientFromAnotherOrigin_IsRefused()
    {
        await _server.StopAsync();
        // Restarted so that only the Stream Deck origin may connect; the handshake of a client
        // sending another Origin fails as a WebSocketException.
        Assert.True(await _server.StartAsync(WebSocketStartOptions.CreateDynamic(WebSocketStartOptions.StreamDeckAllowedOrigin)));
        using var stranger = new ClientWebSocket();
        stranger.Options.SetRequestHeader("Origin", "https://elsewhere.example");

        await Assert.ThrowsAsync<WebSocketException>(() =>
            stranger.ConnectAsync(new Uri($"ws://127.0.0.1:{_server.ListeningPort}/"), CancellationToken.None));
    }
}
