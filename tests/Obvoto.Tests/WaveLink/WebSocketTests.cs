/*
 * Starts a real JSON-RPC server on a dynamic local port, registers the application info,
 * soundboard and window mode handlers on it, and connects a ClientWebSocket that sends requests as
 * raw JSON and reads answers and notifications. The soundboard service works on a mock file system
 * holding two sound files, with only the first added at setup, so adding the second during a test
 * raises notifications. Each handler's notification callback goes through the server's
 * SendNotificationAsync, which is how board changes reach the client. Setup runs in
 * InitializeAsync and teardown in DisposeAsync, around each test.
 */
using System.IO.Abstractions.TestingHelpers;
using System.Net.WebSockets;
using System.Text.Json;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging.Abstractions;
using NSubstitute;
using Obvoto.BaseClasses.Core.Networking.WebSocket;
using Obvoto.BaseClasses.Core.Networking.WebSocket.JsonRpc;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.WinUI;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.Tests.Shared;
using Obvoto.WaveLink.AppLogic.Models.Soundboard;
using Obvoto.WaveLink.AppLogic.Services.AudioMixing;
using Obvoto.WaveLink.AppLogic.Services.Soundboard;
using Obvoto.WaveLink.Services;
using Obvoto.WaveLink.Services.WebSocket;
using Obvoto.WaveLink.Services.WebSocket.Dto;
using Obvoto.WaveLink.Services.WebSocket.Handlers;
using Xunit;

namespace Obvoto.Tests.WaveLink;

// Wave Link's request handlers, registered on the shared JSON-RPC server as WebSocketService registers
// them, answer a plug-in client over a WebSocket on 127.0.0.1; the soundboard's are backed by the real soundboard
// service (no output input is chosen, so a trigger plays nothing and says why), the window mode's by a stand-in for
// the window navigation (the windows are WinUI's).
public sealed class WebSocketTests : IAsyncLifetime
{
    /// <summary>
    /// Resolving through a service collection builds JsonRpcServer together with the
    /// WebSocketServer and logging it depends on.
    /// </summary>
    private readonly IJsonRpcServer _server = new ServiceCollection()
        .AddLogging()
        .AddSingleton<IWebSocketServer, WebSocketServer>()
        .AddSingleton<IJsonRpcServer, JsonRpcServer>()
        .BuildServiceProvider()
        .GetRequiredService<IJsonRpcServer>();

    private readonly ClientWebSocket _client = new();
    private readonly MockFileSystem _files = new();
    /// <summary>
    /// Collects the reason for every trigger the soundboard refuses, so a test can show that a
    /// trigger answered with a result still played nothing.
    /// </summary>
    private readonly List<SoundboardTriggerBlockReason> _blocked = [];
    private readonly ISoundArtworkImageProvider _artwork = Substitute.For<ISoundArtworkImageProvider>();
    private readonly IWindowNavigationService _navigation = Substitute.For<IWindowNavigationService>();
    /// <summary>
    /// Assigned in InitializeAsync, because building them needs the files added there.
    /// </summary>
    private SettingsService _settings = null!;
    private SoundboardService _soundboard = null!;

    public async Task InitializeAsync()
    {
        var appConfig = Substitute.For<IApplicationConfiguration>();
        appConfig.ProductAppName.Returns("Wave Link");
        appConfig.ProductName.Returns("Obvoto Wave Link");
        // The version's fourth part is what the client later sees as build 2417.
        appConfig.ExeVersion.Returns(new Version(3, 1, 0, 2417));
        // Both files exist before the soundboard is built, but only the air horn is added now, so
        // the drum can be added during a test.
        _files.AddFile("/sounds/air horn.mp3", new MockFileData([1]));
        _files.AddFile("/sounds/drum.wav", new MockFileData([1]));
        _settings = new SettingsService(_files, "/appdata/settings.json", NullLogger<SettingsService>.Instance);
        _soundboard = new SoundboardService(_settings, Substitute.For<IAudioMixer>(), _files, NullLogger<SoundboardService>.Instance);
        _soundboard.AddSound("/sounds/air horn.mp3");
        _soundboard.TriggerBlocked += (_, e) => _blocked.Add(e.Reason);

        var dispatcher = Substitute.For<IDispatcherQueueWrapper>();
        // Runs the queued work at once and returns its task, so window mode requests complete
        // without a UI thread.
        dispatcher.EnqueueAsync(Arg.Any<Func<Task>>()).Returns(call => call.Arg<Func<Task>>()());

        _server.AddJsonSerializerContexts(DtoSerializerContext.Default);
        IRequestHandler[] handlers =
        [
            new ApplicationInfoRequestHandler(appConfig),
            new SoundboardRequestHandler(_soundboard, _artwork, TimeProvider.System, NullLogger<SoundboardRequestHandler>.Instance),
            new WindowModeRequestHandler(_navigation, dispatcher),
        ];
        foreach (var handler in handlers)
        {
            handler.RegisterHandlers(_server);
            // Every handler sends its notifications through the server to the connected client.
            handler.SetNotificationCallback((method, notification) => _server.SendNotificationAsync(method, notification));
        }

        // Handlers are started only after the server is listening, and the client connects last,
        // to the port the server picked.
        Assert.True(await _server.StartAsync(WebSocketStartOptions.CreateDynamic(WebSocketStartOptions.AllOriginsAllowed)));
        foreach (var handler in handlers)
        {
            await handler.StartAsync();
        }

        await _client.ConnectAsync(new Uri($"ws://127.0.0.1:{_server.ListeningPort}/"), CancellationToken.None);
    }

    /// <summary>
    /// The client closes first and the server stops before the soundboard and settings it uses are
    /// disposed.
    /// </summary>
    public async Task DisposeAsync()
    {
        _client.Dispose();
        await _server.StopAsync();
        _server.Dispose();
        _soundboard.Dispose();
        _settings.Dispose();
    }

    [Fact]
    public async Task Client_GetsTheApplicationInfo_AndAnErrorForAnUnknownMethod()
    {
        var info = (await _client.SendJsonAsync("""{"jsonrpc":"2.0","id":1,"method":"getApplicationInfo"}""")).GetProperty("result");
        var unknown = await _client.SendJsonAsync("""{"jsonrpc":"2.0","id":2,"method":"getProfiles"}""");

        Assert.Equal("Wave Link", info.GetProperty("appID").GetString());
        Assert.Equal("Obvoto Wave Link", info.GetProperty("name").GetString());
        Assert.Equal("3.1.0.2417", info.GetProperty("version").GetString());
        // The build number matches the last part of ExeVersion; interfaceRevision is not set in
        // the configuration stub above.
        Assert.Equal(2417, info.GetProperty("build").GetInt32());
        Assert.Equal(3, info.GetProperty("interfaceRevision").GetInt32());
        // -32601 is the JSON-RPC error code for a method the server doesn't know.
        Assert.Equal(-32601, unknown.GetProperty("error").GetProperty("code").GetInt32());
    }

    [Fact]
    public async Task Client_SetsTheFullSizedWindowMode()
    {
        var answer = await _client.SendJsonAsync("""{"jsonrpc":"2.0","id":1,"method":"setWindowMode","params":{"windowMode":"fullSized"}}""");

        Assert.True(answer.TryGetProperty("result", out _));
        // fullSized maps to the main navigation state, with null as the second argument.
        _navigation.Received().SetDesiredState(AppNavigationState.Main, null);
    }

    [Fact]
    public async Task Client_ListsAndTriggersSounds_AndHearsWhenTheBoardChanges()
    {
        var sound = Assert.Single((await _client.SendJsonAsync("""{"jsonrpc":"2.0","id":1,"method":"getSounds"}""")).GetProperty("result").GetProperty("sounds").EnumerateArray());
        var id = sound.GetProperty("id").GetString();
        // The raw string uses three dollar signs so the JSON braces stay literal while {{{id}}}
        // inserts the id.
        var triggered = await _client.SendJsonAsync($$$"""{"jsonrpc":"2.0","id":2,"method":"triggerSound","params":{"id":"{{{id}}}"}}""");
        var unknown = await _client.SendJsonAsync("""{"jsonrpc":"2.0","id":3,"method":"triggerSound","params":{"id":"no-such-sound"}}""");
        _soundboard.AddSound("/sounds/drum.wav");
        // Adding a sound pushes a soundsChanged notification with no request from the client.
        var changed = await _client.ReceiveJsonAsync();

        Assert.Equal("air horn", sound.GetProperty("friendlyName").GetString());
        // The trigger is answered with a result even though nothing plays; the refusal shows only
        // through TriggerBlocked.
        Assert.True(triggered.TryGetProperty("result", out _));
        Assert.Equal([SoundboardTriggerBlockReason.NoOutputTarget], _blocked);
        // -32602 is the JSON-RPC invalid params code, given here for an id that names no sound.
        Assert.Equal(-32602, unknown.GetProperty("error").GetProperty("code").GetInt32());
        Assert.Equal("soundsChanged", changed.GetProperty("method").GetString());
        // The notification lists the whole board, not only the added sound.
        Assert.Equal(["air horn", "drum"], changed.GetProperty("params").GetProperty("sounds").EnumerateArray().Select(s => s.GetProperty("friendlyName").GetString()));
    }

    [Fact]
    public async Task Client_GetsTheArtworkOfASoundAddedWhileConnected()
    {
        Assert.Single((await _client.SendJsonAsync("""{"jsonrpc":"2.0","id":1,"method":"getSounds"}""")).GetProperty("result").GetProperty("sounds").EnumerateArray());
        // The artwork stub is set only after the sounds were listed, so the image returned belongs
        // to the sound added next.
        _artwork.GetImageAsync(Arg.Any<SoundArtwork>()).Returns(new SoundImage { ImgData = "iVBORw0KGgo=", IsUserImage = false });
        _soundboard.AddSound("/sounds/drum.wav");
        // The first message is soundsChanged, whose last entry is the added drum; the artwork
        // notification follows it.
        var added = (await _client.ReceiveJsonAsync()).GetProperty("params").GetProperty("sounds").EnumerateArray().Last();
        var artwork = (await _client.ReceiveJsonAsync()).GetProperty("params");

        Assert.Equal(added.GetProperty("id").GetString(), artwork.GetProperty("id").GetString());
        Assert.Equal("iVBORw0KGgo=", artwork.GetProperty("image").GetProperty("imgData").GetString());
    }

    [Fact]
    public async Task Client_HearsARenamedAndMovedSoundFieldByField_AndANewCategory()
    {
        // An answered request shows that the server holds this client before the board changes.
        var id = Assert.Single((await _client.SendJsonAsync("""{"jsonrpc":"2.0","id":1,"method":"getSounds"}""")).GetProperty("result").GetProperty("sounds").EnumerateArray()).GetProperty("id").GetString()!;
        _soundboard.SetPadLabel(Guid.Parse(id), "Horn");
        var renamed = (await _client.ReceiveJsonAsync()).GetProperty("params");
        var category = _soundboard.AddCategory("Intro");
        var categories = await _client.ReceiveJsonAsync();
        _soundboard.MovePads([Guid.Parse(id)], category, 0);
        var moved = (await _client.ReceiveJsonAsync()).GetProperty("params");

        // The rename notification carries the id and the new name but no categoryId.
        Assert.Equal((id, "Horn", false), (renamed.GetProperty("id").GetString(), renamed.GetProperty("friendlyName").GetString(), renamed.TryGetProperty("categoryId", out _)));
        Assert.Equal("soundCategoriesChanged", categories.GetProperty("method").GetString());
        Assert.Equal("Intro", Assert.Single(categories.GetProperty("params").GetProperty("categories").EnumerateArray()).GetProperty("name").GetString());
        // The move carries the new categoryId but no friendlyName, so each notification holds only
        // the fields that changed.
        Assert.Equal((category.ToString(), false), (moved.GetProperty("categoryId").GetString(), moved.TryGetProperty("friendlyName", out _)));
    }
}
