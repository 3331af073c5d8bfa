/*
 * These tests run a real WebSocket JSON-RPC stack from end to end. A service collection builds the
 * WebSocketServer and JsonRpcServer, WebSocketService is started on them with one substituted
 * device provider, and a ClientWebSocket connects to the port the server reports. Each test sends
 * requests through CallAsync and checks the JSON answers, and uses NSubstitute's Received to check
 * what reached the device and the control counter. xUnit builds a new instance for each test, so
 * the stubs and the connection last for one test only.
 */
using System.IO.Abstractions.TestingHelpers;
using System.Net.WebSockets;
using System.Text.Json;
using System.Text.Json.Nodes;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging.Abstractions;
using NSubstitute;
using Obvoto.BaseClasses.Core.Networking.WebSocket;
using Obvoto.BaseClasses.Core.Networking.WebSocket.JsonRpc;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.WinUI;
using Obvoto.EventTracking;
using Obvoto.Studio.Common.Services;
using Obvoto.Studio.Common.Services.Devices;
using Obvoto.Studio.Common.Services.Statistics;
using Obvoto.Studio.Common.Services.WebSocket.Devices;
using Obvoto.Studio.Configuration;
using Obvoto.Studio.Services.Tracking;
using Obvoto.Studio.Services.WebSocket;
using Obvoto.Tests.Shared;
using Xunit;

namespace Obvoto.Tests.Studio;

// Plug-in clients reach Studio's devices through its WebSocket service, the JSON-RPC server on 127.0.0.1 (the
// origin limit turned off in the settings): getDevices lists the control surfaces, getProperty and setProperty read
// and write a property, counted as a Stream Deck control, a subscribed property's changes are pushed, and an unknown
// device or property, a read-only one or a device that isn't ready is refused with its error. Actions run with their
// parameters, and only properties and categories that have defaults are reset. The device's control surface is
// substituted.
public sealed class WebSocketDevicesTests : IAsyncLifetime
{
	/// <summary>
	/// The real server and JSON-RPC layer come from a service collection so that they get their
	/// logging dependencies; the test resolves only the JSON-RPC server from it.
	/// </summary>
	private readonly IJsonRpcServer _server = new ServiceCollection().AddLogging()
		.AddSingleton<IWebSocketServer, WebSocketServer>().AddSingleton<IJsonRpcServer, JsonRpcServer>()
		.BuildServiceProvider().GetRequiredService<IJsonRpcServer>();
	/// <summary>
	/// The only device surface the service sees; its stubbed members are what getDevices lists and
	/// what the property calls and refusals read.
	/// </summary>
	private readonly IWebSocketDevice _prompter = Substitute.For<IWebSocketDevice>();
	/// <summary>
	/// Records the counts the service takes for property writes, actions and resets, so the tests
	/// can assert exact calls with their kind and id.
	/// </summary>
	private readonly IControlActionCounter _controls = Substitute.For<IControlActionCounter>();
	private readonly WebSocketService _service;
	private readonly ClientWebSocket _client = new();

	public WebSocketDevicesTests()
	{
		// The device class "prompter" matches the provider's class and is the class argument
		// expected in every Count call below.
		_prompter.DeviceClass.Returns("prompter");
		_prompter.DeviceId.Returns("prompter-1");
		_prompter.Name.Returns("Prompter");
		// A Ready status lets setProperty through; the refusal test later switches it to
		// Initializing.
		_prompter.Status.Returns(DeviceStatus.Ready);
		// There are two properties: brightness is writable with a 0 to 100 range, and serialNumber
		// is read-only, so setProperty must refuse to write it.
		_prompter.GetSupportedProperties().Returns([
			new() { PropertyId = "brightness", Name = "Brightness", DataType = "int", Value = 40, ReadOnly = false, IsSettable = true, ValueInfo = WebSocketValueInfo.Range(0, 100) },
			new() { PropertyId = "serialNumber", Name = "Serial number", DataType = "string", Value = "A1", ReadOnly = true },
		]);
		// This stub returns the same 40 as the listed Value, so a read of brightness answers 40
		// from either source.
		_prompter.GetPropertyAsync("brightness").Returns(JsonValue.Create(40));
		var prompters = Substitute.For<IDeviceControlSurfaceProvider>();
		prompters.DeviceClass.Returns("prompter");
		// The provider hands out only _prompter, so getDevices must list exactly one device.
		prompters.GetSurfaces().Returns([_prompter]);
		// The settings live on a MockFileSystem, so the settings path is never written to disk.
		var settings = new SettingsService(new MockFileSystem(), "/appdata/settings.json", NullLogger<SettingsService>.Instance);
		settings.Set(Settings.LimitWebSocketOrigin, false);
		// The device provider is passed as the only element of the list; the other collaborators
		// are substitutes or null loggers.
		_service = new WebSocketService(_server, settings, Substitute.For<IApplicationConfiguration>(), [prompters], _controls,
			Substitute.For<IEventTrackerService>(), Substitute.For<IYearlyStatisticsRecorder>(), NullLogger<WebSocketService>.Instance);
	}

	/// <summary>
	/// The service must be started before the client connects, because the URI is built from the
	/// port the server is listening on.
	/// </summary>
	public async Task InitializeAsync()
	{
		await _service.StartAsync();
		await _client.ConnectAsync(new Uri($"ws://127.0.0.1:{_server.ListeningPort}/"), CancellationToken.None);
	}

	/// <summary>
	/// The client is disposed first, so the connection is gone before the service stops and is
	/// disposed.
	/// </summary>
	public async Task DisposeAsync()
	{
		_client.Dispose();
		await _service.StopAsync();
		_service.Dispose();
	}

	/// <summary>
	/// Every request uses id 1 and inserts the parameters as raw JSON, so they must be valid object
	/// text; for example, getDevices sends
	/// {"jsonrpc":"2.0","id":1,"method":"getDevices","params":{}}.
	/// </summary>
	private Task<JsonElement> CallAsync(string method, string parameters = "{}")
		=> _client.SendJsonAsync($$"""{"jsonrpc":"2.0","id":1,"method":"{{method}}","params":{{parameters}}}""");

	/// <summary>
	/// JsonElement.GetProperty throws when "error" is missing, so an answer that unexpectedly
	/// succeeds fails the test here.
	/// </summary>
	private static int ErrorCode(JsonElement answer) => answer.GetProperty("error").GetProperty("code").GetInt32();

	[Fact]
	public async Task AClient_ListsTheDevices_ReadsAndWritesAProperty_AndHearsTheChangesItSubscribedTo()
	{
		var devices = await CallAsync("getDevices");
		var brightness = await CallAsync("getProperty", """{"deviceId":"prompter-1","propertyId":"brightness"}""");
		var set = await CallAsync("setProperty", """{"deviceId":"prompter-1","propertyId":"brightness","value":55}""");
		await CallAsync("setSubscription", """{"propertyChanged":{"deviceId":"prompter-1","propertyId":"brightness","isEnabled":true}}""");
		// The serialNumber change is raised first but is not subscribed, so the next message the
		// client receives must be the brightness push.
		_prompter.PropertyChanged += Raise.EventWith(_prompter, new WebSocketPropertyChangedEventArgs { PropertyId = "serialNumber", Value = "B2" });
		_prompter.PropertyChanged += Raise.EventWith(_prompter, new WebSocketPropertyChangedEventArgs { PropertyId = "brightness", Value = 55 });
		var changed = await _client.ReceiveJsonAsync();

		Assert.Equal("prompter-1", Assert.Single(devices.GetProperty("result").GetProperty("devices").EnumerateArray()).GetProperty("deviceId").GetString());
		Assert.Equal(40, brightness.GetProperty("result").GetProperty("value").GetInt32());
		Assert.True(set.TryGetProperty("result", out _));
		// The written value reaches the device as a JsonNode holding 55.
		await _prompter.Received(1).SetPropertyAsync("brightness", Arg.Is<JsonNode>(value => value.GetValue<int>() == 55));
		// Exactly one count is expected, with the StreamDeck source, the Property kind and the
		// property's id.
		_controls.Received(1).Count(ControlSource.StreamDeck, "prompter", ControlActionKind.Property, "brightness");
		Assert.Equal("propertyChanged", changed.GetProperty("method").GetString());
		Assert.Equal("brightness", changed.GetProperty("params").GetProperty("propertyId").GetString());
	}

	[Fact]
	public async Task UnknownDevicesAndProperties_ReadOnlyPropertiesAndDevicesNotReady_AreRefused()
	{
		// In JSON-RPC 2.0, -32602 means invalid params; here it covers the unknown device
		// camera-9, the unknown property contrast and the read-only serialNumber.
		Assert.Equal(-32602, ErrorCode(await CallAsync("getProperty", """{"deviceId":"camera-9","propertyId":"brightness"}""")));
		Assert.Equal(-32602, ErrorCode(await CallAsync("setProperty", """{"deviceId":"prompter-1","propertyId":"contrast","value":1}""")));
		Assert.Equal(-32602, ErrorCode(await CallAsync("setProperty", """{"deviceId":"prompter-1","propertyId":"serialNumber","value":"X"}""")));
		// -32000 lies in the JSON-RPC range left to the server to define, and this service uses it
		// for a device that is not Ready.
		_prompter.Status.Returns(DeviceStatus.Initializing);
		Assert.Equal(-32000, ErrorCode(await CallAsync("setProperty", """{"deviceId":"prompter-1","propertyId":"brightness","value":1}""")));

		// None of the four refused calls may reach the device.
		await _prompter.DidNotReceive().SetPropertyAsync(Arg.Any<string>(), Arg.Any<JsonNode>());
	}

	[Fact]
	public async Task Actions_RunWithTheirParameters_AndOnlyPropertiesAndCategoriesWithDefaults_AreReset()
	{
		// Only deviceInfo can be reset, so resetting the scrolling category must be refused.
		_prompter.Categories.Returns([new DeviceControlCategory("deviceInfo", "Device") { CanReset = true }, new DeviceControlCategory("scrolling", "Scrolling")]);
		// This list replaces the constructor's; brightness has a default and scrollSpeed does not.
		_prompter.GetSupportedProperties().Returns([
			new() { PropertyId = "brightness", Name = "Brightness", DataType = "int", Value = 40, ReadOnly = false, IsSettable = true, CanReset = true, CategoryId = "deviceInfo" },
			new() { PropertyId = "scrollSpeed", Name = "Speed", DataType = "int", Value = 3, ReadOnly = false, IsSettable = true, CategoryId = "scrolling" },
		]);
		// The only action listed is startCountdown, so "eject" is unknown; this delegate returns
		// null, so the 3000 checked below can only come from the InvokeActionAsync stub.
		_prompter.GetActions().Returns([new DeviceAction("startCountdown", "Countdown", _ => Task.FromResult<JsonNode?>(null), ParamsInfo: "seconds")]);
		// The stub multiplies the "seconds" parameter by 1000, so seconds = 3 answers 3000, which
		// proves the params object is passed through.
		_prompter.InvokeActionAsync("startCountdown", Arg.Any<JsonObject>()).Returns(call => JsonValue.Create(call.Arg<JsonObject>()["seconds"]!.GetValue<int>() * 1000));

		var countdown = await CallAsync("invokeAction", """{"deviceId":"prompter-1","actionId":"startCountdown","params":{"seconds":3}}""");
		var unknownAction = await CallAsync("invokeAction", """{"deviceId":"prompter-1","actionId":"eject"}""");
		await CallAsync("resetProperty", """{"deviceId":"prompter-1","propertyId":"brightness"}""");
		var noDefault = await CallAsync("resetProperty", """{"deviceId":"prompter-1","propertyId":"scrollSpeed"}""");
		await CallAsync("resetCategory", """{"deviceId":"prompter-1","categoryId":"deviceInfo"}""");
		var noDefaults = await CallAsync("resetCategory", """{"deviceId":"prompter-1","categoryId":"scrolling"}""");

		Assert.Equal(3000, countdown.GetProperty("result").GetProperty("value").GetInt32());
		// The unknown action, the property without a default and the category without defaults are
		// all refused with -32602.
		Assert.Equal([-32602, -32602, -32602], new[] { unknownAction, noDefault, noDefaults }.Select(ErrorCode));
		await _prompter.Received(1).ResetPropertyAsync("brightness");
		await _prompter.Received(1).ResetCategoryAsync("deviceInfo");
		await _prompter.DidNotReceive().ResetCategoryAsync("scrolling");
		_controls.Received(1).Count(ControlSource.StreamDeck, "prompter", ControlActionKind.Action, "startCountdown");
		// Resets are counted as actions, under the ids "brightness.reset" and
		// "deviceInfo.resetCategory".
		_controls.Received(1).Count(ControlSource.StreamDeck, "prompter", ControlActionKind.Action, "brightness.reset");
		_controls.Received(1).Count(ControlSource.StreamDeck, "prompter", ControlActionKind.Action, "deviceInfo.resetCategory");
	}
}
