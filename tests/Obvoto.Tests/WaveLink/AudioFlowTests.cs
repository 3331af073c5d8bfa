/*
 * Builds AudioFlowViewModel over a substitute mixer holding three channels, one of them hidden,
 * and two mixes, one muted and one feeding a present Speakers output. It then checks the resulting
 * nodes, connections and issues. The dispatcher substitute runs queued work inline, and settings
 * are kept in a MockFileSystem. After a link is added to the list behind InputMixes, raising
 * AudioMixChanged must rebuild the connections and issues; Link is also used by AppServicesTests.
 */
using System.Collections.ObjectModel;
using System.IO.Abstractions.TestingHelpers;
using Microsoft.Extensions.Logging.Abstractions;
using Microsoft.UI.Dispatching;
using NSubstitute;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.WinUI.ProcessIcons;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.WaveLink.AppLogic.Datatypes;
using Obvoto.WaveLink.AppLogic.Events;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInputMix;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioMix;
using Obvoto.WaveLink.AppLogic.Models.IODevices;
using Obvoto.WaveLink.AppLogic.Services.AudioMixing;
using Obvoto.WaveLink.AppLogic.Services.DeviceSupport;
using Obvoto.WaveLink.AppLogic.Services.Soundboard;
using Obvoto.WaveLink.ViewModels.AudioFlow;
using Xunit;

namespace Obvoto.Tests.WaveLink;

// The audio flow page draws each shown channel into the mixes it plays in and on to their outputs, lists what keeps
// a channel from being heard (no mix, a muted mix), and redraws when the mixer changes.
public class AudioFlowTests
{
	[Fact]
	public void Flow_LinksChannelsToTheirMixesAndOutputs_ListsTheIssues_AndRedrawsOnAMixerChange()
	{
		var speakers = Substitute.For<IOutputDevice>();
		speakers.DeviceId.Returns("speakers");
		speakers.Name.Returns("Speakers");
		speakers.IsPresent.Returns(true);
		var stream = Mix("stream", "Stream", muted: false, speakers);
		var chat = Mix("chat", "Chat", muted: true);
		var music = Channel("music", hidden: false);
		var game = Channel("game", hidden: false);
		var hidden = Channel("hidden", hidden: true);
		List<IAudioInputMixModel> links = [Link(music, stream)];
		var mixer = Substitute.For<IAudioMixer>();
		mixer.Inputs.Returns([music, hidden, game]);
		mixer.Mixes.Returns([stream, chat]);
		// Returns a fresh copy of the list on every read, so a link added later appears once the
		// view model reads again.
		mixer.InputMixes.Returns(_ => links.ToList());
		var dispatcher = Substitute.For<IDispatcherQueueWrapper>();
		dispatcher.TryEnqueue(Arg.Any<DispatcherQueueHandler>()).Returns(call =>
		{
			call.Arg<DispatcherQueueHandler>()();
			return true;
		});
		using var settings = new SettingsService(new MockFileSystem(), "/appdata/settings.json", NullLogger<SettingsService>.Instance);
		using var flow = new AudioFlowViewModel(mixer, dispatcher, Substitute.For<IDeviceSupportService>(), settings, Substitute.For<IProcessIconCache>(), Substitute.For<ISoundboardService>());
		// Looks a node up by ID across the channel, mix and output nodes; Single throws if the ID
		// is missing or found twice.
		string NameOf(string nodeId) => flow.ChannelNodes.Concat(flow.MixNodes).Concat(flow.OutputNodes).Single(node => node.Id == nodeId).Name;
		(string, string)[] Links(AudioFlowConnectionType type) =>
			[.. flow.Connections.Where(c => c.ConnectionType == type).Select(c => (NameOf(c.SourceNodeId), NameOf(c.TargetNodeId)))];

		// The hidden channel gets no node, and the others keep the mixer's order.
		Assert.Equal(["music", "game"], flow.ChannelNodes.Select(node => node.Name));
		Assert.Equal([("music", "Stream")], Links(AudioFlowConnectionType.ChannelToMix));
		Assert.Equal([("Stream", "Speakers")], Links(AudioFlowConnectionType.MixToOutput));
		// Chat is muted through its device's IsMuted and game has no link, so each gives one
		// issue; the hidden channel gives none.
		Assert.Equal([(AudioFlowIssueType.MutedMix, "Chat"), (AudioFlowIssueType.UnroutedChannel, "game")], flow.Issues.Select(issue => (issue.IssueType, issue.RelatedName)));

		links.Add(Link(game, stream));
		// Raised with the mixer as sender and a bare substitute as the event argument, after game
		// to Stream has been added to links.
		mixer.AudioMixChanged += Raise.Event<EventHandler<IAudioMixCollectionChangedEventArgs>>(mixer, Substitute.For<IAudioMixCollectionChangedEventArgs>());
		Assert.Equal([("music", "Stream"), ("game", "Stream")], Links(AudioFlowConnectionType.ChannelToMix));
		// With game now routed, only the muted mix remains an issue.
		Assert.Equal([AudioFlowIssueType.MutedMix], flow.Issues.Select(issue => issue.IssueType));
	}

	private static IAudioMixModel Mix(string id, string name, bool muted, params IOutputDevice[] outputs)
	{
		var mix = Substitute.For<IAudioMixModel>();
		var mixId = AudioMixId.New(id);
		// Muting is set on the mix's device, not on the mix, and the given outputs become
		// OutputDevicesSink in order.
		var device = Substitute.For<IOutputDevice>();
		device.IsMuted.Returns(muted);
		mix.AudioMixId.Returns(mixId);
		mix.Name.Returns(name);
		mix.Device.Returns(device);
		mix.OutputDevicesSink.Returns(new ReadOnlyObservableCollection<IOutputDevice>([.. outputs]));
		return mix;
	}

	private static IAudioInputModel Channel(string id, bool hidden)
	{
		var input = Substitute.For<IVirtualAudioInputModel>();
		var inputId = AudioInputId.New(id);
		input.InputId.Returns(inputId);
		// The name equals the ID, so the node names asserted above are the IDs passed in.
		input.Name.Returns(id);
		input.IsHiddenFromMixes.Returns(hidden);
		input.AudioSessions.Returns(new ReadOnlyObservableCollection<AudioAppModel>([]));
		return input;
	}

	internal static IAudioInputMixModel Link(IAudioInputModel input, IAudioMixModel mix)
	{
		// Read before configuring: a substitute's call inside Returns would be taken for the configured one.
		var inputId = input.InputId;
		var mixId = mix.AudioMixId;
		var link = Substitute.For<IAudioInputMixModel>();
		link.AudioInputModel.Returns(input);
		link.AudioInputId.Returns(inputId);
		link.AudioMixId.Returns(mixId);
		// Every link is reported as active.
		link.IsActive.Returns(true);
		return link;
	}
}
