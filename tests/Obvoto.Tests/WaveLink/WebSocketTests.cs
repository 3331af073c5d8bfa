using System.Net.WebSockets;
using System.Text;
using System.Text.Json;
using Microsoft.Extensions.DependencyInjection;
using NSubstitute;
using Obvoto.BaseClasses.Core.Networking.WebSocket;
using Obvoto.BaseClasses.Core.Networking.WebSocket.JsonRpc;
using Obvoto.BaseClasses.WinUI;
using Obvoto.WaveLink.Services.WebSocket.Dto;
using Obvoto.WaveLink.Services.WebSocket.Handlers;
using Xunit;

namespace Obvoto.Tests.WaveLink;

// W13: Wave Link's request handlers, registered on the shared JSON-RPC server as WebSocketService registers
// them, answer a plug-in client over a WebSocket on 127.0.0.1.
public sealed class WebSocketTests : IAsyncLifetime
{
    private readonly IJsonRpcServer _server = new ServiceCollection()
        .AddLogging()
        .AddSingleton<IWebSocketServer, WebSocketServer>()
        .AddSingleton<IJsonRpcServer, JsonRpcServer>()
        .BuildServiceProvider()
        .GetRequiredService<IJsonRpcServer>();

    private readonly ClientWebSocket _client = new();

    public async Task InitializeAsync()
    {
        var appConfig = Substitute.For<IApplicationConfiguration>();
        appConfig.ProductAppName.Returns("Wave Link");
        appConfig.ProductName.Returns("Obvoto Wave Link");
        appConfig.ExeVersion.Returns(new Version(3, 1, 0, 2417));
        _server.AddJsonSerializerContexts(DtoSerializerContext.Default);
        IRequestHandler[] handlers = [new ApplicationInfoRequestHandler(appConfig)];
        foreach (var handler in handlers)
        {
            handler.RegisterHandlers(_server);
        }

        Assert.True(await _server.StartAsync(WebSocketStartOptions.CreateDynamic(WebSocketStartOptions.AllOriginsAllowed)));
        foreach (var handler in handlers)
        {
            await handler.StartAsync();
        }

        await _client.ConnectAsync(new Uri($"ws://127.0.0.1:{_server.ListeningPort}/"), CancellationToken.None);
    }

    public async Task DisposeAsync()
    {
        _client.Dispose();
        await _server.StopAsync();
        _server.Dispose();
    }

    [Fact]
    public async Task Client_GetsTheApplicationInfo_AndAnErrorForAnUnknownMethod()
    {
        var info = (await SendAsync("""{"jsonrpc":"2.0","id":1,"method":"getApplicationInfo"}""")).GetProperty("result");
        var unknown = await SendAsync("""{"jsonrpc":"2.0","id":2,"method":"getProfiles"}""");

        Assert.Equal("Wave Link", info.GetProperty("appID").GetString());
        Assert.Equal("Obvoto Wave Link", info.GetProperty("name").GetString());
        Assert.Equal("3.1.0.2417", info.GetProperty("version").GetString());
        Assert.Equal(2417, info.GetProperty("build").GetInt32());
        Assert.Equal(3, info.GetProperty("interfaceRevision").GetInt32());
        Assert.Equal(-32601, unknown.GetProperty("error").GetProperty("code").GetInt32());
    }

    private async Task<JsonElement> SendAsync(string message)
    {
        await _client.SendAsync(Encoding.UTF8.GetBytes(message), WebSocketMessageType.Text, true, CancellationToken.None);
        using var timeout = new CancellationTokenSource(TimeSpan.FromSeconds(10));
        var text = new MemoryStream();
        var buffer = new byte[4096];
        WebSocketReceiveResult result;
        do
        {
            result = await _client.ReceiveAsync(buffer, timeout.Token);
            text.Write(buffer, 0, result.Count);
        }
        while (!result.EndOfMessage);
        return JsonDocument.Parse(text.ToArray()).RootElement;
    }
}
