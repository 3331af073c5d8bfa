using System.Collections.ObjectModel;
using System.IO.Abstractions.TestingHelpers;
using Microsoft.Extensions.Logging.Abstractions;
using Microsoft.Extensions.Time.Testing;
using Microsoft.UI.Dispatching;
using NSubstitute;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.WaveLink.AppLogic.Datatypes;
using Obvoto.WaveLink.AppLogic.Datatypes.WaveCast;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInputMix;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioMix;
using Obvoto.WaveLink.AppLogic.Models.DeviceSettings;
using Obvoto.WaveLink.AppLogic.Models.IODevices;
using Obvoto.WaveLink.AppLogic.Services.AudioMixing;
using Obvoto.WaveLink.AppLogic.Services.AudioPluginHost;
using Obvoto.WaveLink.AppLogic.Services.ChannelBoost;
using Obvoto.WaveLink.AppLogic.Services.DeviceSupport;
using Obvoto.WaveLink.AppLogic.Services.WaveCast;
using Obvoto.WaveLink.AppLogic.Settings;
using Obvoto.WaveLink.AppLogic.Services.WaveCast.Dto;
using Obvoto.WaveLink.AppLogic.Services.WaveCast.FeedbackLoop;
using Obvoto.WaveLink.AppLogic.Services.WaveCast.Local;
using Obvoto.WaveLink.AppLogic.Services.WaveCast.Sync;
using Obvoto.WaveLink.AppLogic.Services.WaveCast.Transport;
using Obvoto.WaveLink.Services.WaveCast;
using Obvoto.WaveLink.ViewModels.ObvotoDevice;
using Obvoto.WaveLink.ViewModels.WaveCast;
using Xunit;

namespace Obvoto.Tests.WaveLink;

// The Wave Cast routing of both computers forms one graph; a routing or binding that would send
// a mix back into itself across the computers is found before it is made.
public class WaveCastRoutingTests
{
	// Studio: mic channel in the stream mix, and the desk's monitor mix received on channel "desk".
	// Desk: the studio's stream mix received on channel "studio", routed into the desk's monitor mix.
	private static readonly WaveCastRoutingGraph Graph = WaveCastRoutingGraph.FromViews(
	[
		new WaveCastRoutingView("Studio", [new WaveCastRoutingCell("mic", "stream")], [new WaveCastInboundBinding("desk", new WaveCastStreamKey("Desk", "monitor"))]),
		new WaveCastRoutingView("Desk", [new WaveCastRoutingCell("studio", "monitor")], [new WaveCastInboundBinding("studio", new WaveCastStreamKey("Studio", "stream"))]),
	]);

	[Fact]
	public void CellLoop_ActivatingTheReturnChannelInTheSentMixIsALoopAcrossBothComputers()
	{
		var loop = Graph.FindCellLoop("Studio", "desk", "stream");

		Assert.NotNull(loop);
		Assert.Equal("Studio/Mix/stream -> Desk/Channel/studio -> Desk/Mix/monitor -> Studio/Channel/desk", loop.ToString());
		Assert.Null(Graph.FindCellLoop("Studio", "mic", "stream"));
		Assert.Null(Graph.FindCellLoop("Studio", "desk", "chat"));
	}

	[Fact]
	public void BindingLoop_ReceivingAMixThatAlreadyCarriesTheTargetChannelIsALoop()
	{
		Assert.NotNull(Graph.FindBindingLoop(new WaveCastStreamKey("Desk", "monitor"), "Studio", "mic"));
		Assert.Null(Graph.FindBindingLoop(new WaveCastStreamKey("Desk", "chat"), "Studio", "mic"));
		Assert.True(Graph.HasSameEdges(WaveCastRoutingGraph.FromViews(
		[
			new WaveCastRoutingView("Desk", [new WaveCastRoutingCell("studio", "monitor")], [new WaveCastInboundBinding("studio", new WaveCastStreamKey("Studio", "stream"))]),
			new WaveCastRoutingView("Studio", [new WaveCastRoutingCell("mic", "stream")], [new WaveCastInboundBinding("desk", new WaveCastStreamKey("Desk", "monitor"))]),
		])));
	}

	// The remote mixer's effects panel: a change is sent to the other computer and shown at once; reports that
	// still carry the old value don't undo it until the peer echoes it, or 2.5 s have passed.
	// Commands from the other computer's mixer run on the UI thread with the outgoing config push held, and mark the
	// config for one push afterwards; every command type is accounted for, and the routing commands are left to the
	// routing reconciler and push nothing.
	[Fact]
	public void RemoteCommands_RunWithTheConfigPushHeld_AndRoutingIsLeftToTheReconciler()
	{
		var sync = Substitute.For<IRemoteMixerSyncService>();
		var dispatcher = Substitute.For<IDispatcherQueueWrapper>();
		dispatcher.TryEnqueue(Arg.Any<DispatcherQueueHandler>()).Returns(call =>
		{
			call.Arg<DispatcherQueueHandler>()();
			return true;
		});
		// The mixing table isn't reached: a rename naming no mix changes nothing.
		using var handler = new RemoteMixerCommandHandler(sync, null!, dispatcher, Substitute.For<IDeviceSupportService>(),
			Substitute.For<IAudioPluginHostService>(), Substitute.For<IChannelBoostService>(), NullLogger<RemoteMixerCommandHandler>.Instance);
		handler.Build();
		Assert.Equal(Enum.GetValues<RemoteMixerCommandType>(), handler.CoveredCommandTypes.Order());
		void Receive(RemoteMixerCommandType type) =>
			sync.RemoteMixerCommandReceived += Raise.Event<EventHandler<RemoteMixerCommandDto>>(sync, new RemoteMixerCommandDto { CommandType = type, Name = "Stream" });

		Receive(RemoteMixerCommandType.AttachViewerToSource);
		Receive(RemoteMixerCommandType.WaveCastRoutingOffer);
		Assert.Empty(sync.ReceivedCalls().Where(call => call.GetMethodInfo().Name != "add_RemoteMixerCommandReceived"));
		Receive(RemoteMixerCommandType.RenameMix);
		Received.InOrder(() =>
		{
			sync.SuppressConfigPush();
			sync.ResumeConfigPush();
			sync.ForceConfigDirty();
		});
	}

	[Fact]
	public void RemoteEffects_AWriteIsHeldUntilThePeerEchoesIt_OrTheHoldRunsOut()
	{
		var clock = new FakeTimeProvider();
		var pushed = new List<(string Key, double Value)>();
		var panel = new RemoteChannelEffectsViewModel((parameter, value) => pushed.Add((parameter.Key, value)), clock);
		RemoteChannelDeviceParameterDto[] Report(double band1, double band2) =>
			[new() { Name = ChannelEffectParameters.LowCut1.Key, Value = band1 }, new() { Name = ChannelEffectParameters.LowCut2.Key, Value = band2 }];
		panel.Apply(WaveDeviceType.WaveXLR, Report(1, 0));

		panel.SelectedLowcutXlrValue = panel.LowcutXlrValues.Single(item => item.Value == LowcutXlrValues.Hz120);
		panel.Apply(WaveDeviceType.WaveXLR, Report(1, 0));

		Assert.Equal([(ChannelEffectParameters.LowCut1.Key, 0d), (ChannelEffectParameters.LowCut2.Key, 1d)], pushed);
		Assert.Equal(LowcutXlrValues.Hz120, panel.SelectedLowcutXlrValue.Value);

		panel.Apply(WaveDeviceType.WaveXLR, Report(0, 1));
		panel.IsLowcutXlrOn = false;
		panel.Apply(WaveDeviceType.WaveXLR, Report(0, 1));
		Assert.False(panel.IsLowcutXlrOn);
		clock.Advance(TimeSpan.FromSeconds(2.5));
		panel.Apply(WaveDeviceType.WaveXLR, Report(0, 1));
		Assert.True(panel.IsLowcutXlrOn);

		// The peer reported no compressor, so nothing is sent for it.
		panel.IsCompressorOn = true;
		Assert.Equal(3, pushed.Count);
	}

	[Fact]
	public void RemoteEffects_AWriteThePeerRejects_IsShownUndoneWhenTheHoldRunsOut()
	{
		var clock = new FakeTimeProvider();
		var panel = new RemoteChannelEffectsViewModel((_, _) => { }, clock);
		RemoteChannelDeviceParameterDto[] report = [new() { Name = ChannelEffectParameters.CompressorEnabled.Key, Value = 0 }];
		panel.Apply(WaveDeviceType.WaveXLR, report);
		panel.IsCompressorOn = true;
		panel.Apply(WaveDeviceType.WaveXLR, report);
		var changed = new List<string?>();
		panel.PropertyChanged += (_, e) => changed.Add(e.PropertyName);

		clock.Advance(TimeSpan.FromSeconds(2.5));
		panel.Apply(WaveDeviceType.WaveXLR, report);

		Assert.False(panel.IsCompressorOn);
		Assert.Contains(nameof(RemoteChannelEffectsViewModel.IsCompressorOn), changed);
	}

	// While a command from the other computer is applied, not even the periodic resync sends the half-applied
	// mixer; the config goes out on the first tick after the command is done.
	[Fact]
	public void SyncPump_SendsNoConfigWhileACommandIsApplied()
	{
		var clock = new FakeTimeProvider();
		var transport = Substitute.For<IRemoteMixerTransport>();
		using var pump = new RemoteMixerSyncPump(NullLogger<RemoteMixerSyncPump>.Instance, Substitute.For<ILocalMixerSnapshotProvider>(), transport, clock);
		pump.Start();
		pump.AttachEngine();
		pump.SetPeerConnected(true);
		transport.ClearReceivedCalls();

		pump.SuppressConfigPush();
		clock.Advance(TimeSpan.FromSeconds(6));
		transport.DidNotReceive().PushLocalMixerConfig(Arg.Any<RemoteMixerSnapshot>());

		pump.ResumeConfigPush();
		clock.Advance(TimeSpan.FromMilliseconds(200));
		transport.Received(1).PushLocalMixerConfig(Arg.Any<RemoteMixerSnapshot>());
	}

	// What the other computer is sent of this one's mixer: mixes and channels in the saved order (others after
	// them), hidden channels left out, and each channel with the mixes it plays in.
	[Fact]
	public void Snapshot_ListsMixesAndChannelsInTheSavedOrder_WithTheMixesEachChannelPlaysIn()
	{
		using var settings = new SettingsService(new MockFileSystem(), "/appdata/settings.json", NullLogger<SettingsService>.Instance);
		settings.Set(AppLogicSettings.SortedMixList, ["chat", "stream"]);
		settings.Set(AppLogicSettings.SortedInputList, ["music", "mic"]);
		var chatIcon = Guid.NewGuid();
		settings.Set(AppLogicSettings.MixIcons, new Dictionary<string, Guid> { ["chat"] = chatIcon });
		var iconDefaults = Substitute.For<IMixIconDefaultsProvider>();
		var streamIcon = Guid.NewGuid();
		iconDefaults.GetDefaultMixIconId("stream").Returns(streamIcon);
		IAudioMixModel stream = Mix("stream"), chat = Mix("chat");
		IAudioInputModel mic = Channel("mic"), effects = Channel("effects", hidden: true), music = Channel("music"), game = Channel("game");
		IAudioInputMixModel[] links = [Link(mic, stream, 0.5f, active: true), Link(mic, chat, 1f, active: false), Link(music, chat, 1f, active: true)];
		var mixer = Substitute.For<IAudioMixer>();
		mixer.Mixes.Returns([stream, chat]);
		mixer.Inputs.Returns([mic, effects, music, game]);
		mixer.InputMixes.Returns(links);

		var snapshot = MixerSnapshotBuilder.Build(mixer, settings, iconDefaults, Substitute.For<IWaveCastEngine>(), Substitute.For<IDeviceSupportService>());

		Assert.Equal([("chat", 0, chatIcon), ("stream", 1, streamIcon)], snapshot.Mixes.Select(m => (m.Id, m.Index, m.IconId)));
		Assert.Equal([("music", 0), ("mic", 1), ("game", 2)], snapshot.Channels.Select(c => (c.Id, c.Index)));
		Assert.Equal([("stream", 0.5f)], snapshot.Channels[1].MixConfigs.Select(m => (m.MixId, m.Volume)));
		Assert.Equal(["chat"], snapshot.Channels[0].MixConfigs.Select(m => m.MixId));
		Assert.Empty(snapshot.Channels[2].MixConfigs);
	}

	private static IAudioMixModel Mix(string id)
	{
		var mixId = AudioMixId.New(id);
		var device = Substitute.For<IOutputDevice>();
		var mix = Substitute.For<IAudioMixModel>();
		mix.AudioMixId.Returns(mixId);
		mix.Name.Returns(id);
		mix.Device.Returns(device);
		mix.OutputDevicesSink.Returns(new ReadOnlyObservableCollection<IOutputDevice>([]));
		return mix;
	}

	private static IAudioInputModel Channel(string id, bool hidden = false)
	{
		var inputId = AudioInputId.New(id);
		var input = Substitute.For<IVirtualAudioInputModel>();
		input.InputId.Returns(inputId);
		input.Name.Returns(id);
		input.IsHiddenFromMixes.Returns(hidden);
		input.AllAudioPluginConfigurations.Returns([]);
		input.AudioSessions.Returns(new ReadOnlyObservableCollection<AudioAppModel>([]));
		return input;
	}

	private static IAudioInputMixModel Link(IAudioInputModel input, IAudioMixModel mix, float volume, bool active)
	{
		// Read before configuring: a substitute's call inside Returns would be taken for the configured one.
		var inputId = input.InputId;
		var mixId = mix.AudioMixId;
		var link = Substitute.For<IAudioInputMixModel>();
		link.AudioInputId.Returns(inputId);
		link.AudioMixId.Returns(mixId);
		link.Volume.Returns(volume);
		link.IsActive.Returns(active);
		return link;
	}
}
