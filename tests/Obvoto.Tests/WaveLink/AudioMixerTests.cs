/*
 * Runs the real AudioMixer with substitute factories, engine, device manager and hardware
 * services, so that its own linking, limits and saved settings can be checked. The mix factory
 * keys each mix by the ID it is asked for. Links keep their Activate and Deactivate state in a
 * local flag, so toggling a channel on a mix changes what the mixer saves. A separate test drives
 * LastWinsQueue directly, and Input is shared with AppServicesTests.
 */
using Microsoft.Extensions.Logging.Abstractions;
using NSubstitute;
using Obvoto.WaveLink.AppLogic.Datatypes;
using Obvoto.WaveLink.AppLogic.Events;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInputMix;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioMix;
using Obvoto.WaveLink.AppLogic.Models.IODevices;
using Obvoto.WaveLink.AppLogic.Models.Utility;
using Obvoto.WaveLink.AppLogic.Services.AudioMixing;
using Obvoto.WaveLink.AppLogic.Services.AudioPipelines;
using Obvoto.WaveLink.AppLogic.Services.DeviceSupport;
using Obvoto.WaveLink.AppLogic.Services.HardwareMixingObserver;
using Obvoto.WaveLink.AppLogic.Settings;
using Xunit;

namespace Obvoto.Tests.WaveLink;

// The mixer behind the mixing table links every channel to every mix, keeps the software pool's
// limit and saves which mixes each channel plays in; endpoint volumes are pushed through a
// last-wins queue.
public class AudioMixerTests
{
	private readonly IAudioMixModelFactory _mixFactory = Substitute.For<IAudioMixModelFactory>();
	private readonly IAudioInputModelFactory _inputFactory = Substitute.For<IAudioInputModelFactory>();
	private readonly IAudioInputMixModelFactory _linkFactory = Substitute.For<IAudioInputMixModelFactory>();
	private readonly AudioMixer _mixer;

	public AudioMixerTests()
	{
		// The first argument, the ID the mixer picked, becomes the mix's AudioMixId.
		_mixFactory.Create(Arg.Any<string>(), Arg.Any<string>(), Arg.Any<IAudioPipelines>()).Returns(call => Mix(call.ArgAt<string>(0)));
		_inputFactory.Create(Arg.Any<string>()).Returns(call => Input(call.Arg<string>()));
		_linkFactory.New(Arg.Any<IAudioInputModel>(), Arg.Any<IAudioMixModel>()).Returns(call => Link(call.ArgAt<IAudioInputModel>(0), call.ArgAt<IAudioMixModel>(1)));
		_mixer = new AudioMixer(Substitute.For<IAudioEngine>(), Substitute.For<IAudioDeviceManager>(), _inputFactory, _linkFactory, _mixFactory,
			Substitute.For<IAudioPipelines>(), Substitute.For<IWaveHardwareInputRegistry>(), Substitute.For<IHardwareMixingObserverService>(), NullLoggerFactory.Instance);
	}

	[Fact]
	public void NewChannel_IsLinkedToEveryMixBeforeItIsAnnounced()
	{
		var stream = _mixer.AddAudioMix("Stream Mix");
		var chat = _mixer.AddAudioMix("Chat Mix", preferredMixId: "PCM_IN_01_V_06_SD4");
		var linksWhenAnnounced = -1;
		// Records the link count at the moment the channel's add is announced; with two mixes it
		// must already be 2, one link per mix.
		_mixer.AudioMixChanged += (_, e) =>
		{
			if (e is AudioInputCollectionChangedEventArgs { Action: CollectionAction.Add })
			{
				linksWhenAnnounced = _mixer.InputMixes.Count;
			}
		};

		var system = _mixer.AddSoftwareInput("System");

		// The first mix gets the mixer's own ID, and the second keeps the preferred ID it asked
		// for.
		Assert.Equal(["PCM_IN_01_V_00_SD1", "PCM_IN_01_V_06_SD4"], [stream.Id, chat.Id]);
		Assert.Equal(2, linksWhenAnnounced);
		// Links start inactive, so toggling system onto stream leaves one active link. The saved
		// MixerIds list only stream's ID, although ToInputSetting returns an empty list, so the
		// mixer fills them in.
		Assert.True(_mixer.ToggleInputOnAudioMix(system, stream));
		Assert.Equal(["PCM_IN_01_V_00_SD1"], _mixer.GetInputConfiguration().Single().settings.MixerIds);

		Assert.True(_mixer.RemoveAudioInput(system));
		// Removing the channel also removes its two links.
		Assert.Empty(_mixer.InputMixes);
	}

	[Fact]
	public void SoftwarePool_TakesEightChannelsAndFiveMixes()
	{
		for (var i = 0; i < 8; i++)
		{
			Assert.True(_mixer.AddSoftwareInput($"Channel {i}").IsValid);
		}

		for (var i = 0; i < 5; i++)
		{
			Assert.True(_mixer.AddAudioMix($"Mix {i}").IsValid);
		}

		// A ninth channel and a sixth mix come back invalid; 40 links is 8 channels times 5 mixes,
		// so the rejected adds created no links.
		Assert.False(_mixer.AddSoftwareInput("Ninth").IsValid);
		Assert.False(_mixer.AddAudioMix("Sixth").IsValid);
		Assert.Equal(40, _mixer.InputMixes.Count);
	}

	[Fact]
	public async Task VolumeQueue_KeepsDispatchingAfterTheCallbackTimesOut()
	{
		var sent = new System.Collections.Concurrent.ConcurrentQueue<float>();
		// The callback records each volume it receives; the 10 ms passed after it is the queue's
		// timeout.
		using var queue = new LastWinsQueue<float>((volume, _) =>
		{
			sent.Enqueue(volume);
			// The first push times out on a token of its own.
			return sent.Count == 1 ? Task.FromCanceled(new CancellationToken(canceled: true)) : Task.CompletedTask;
		}, TimeSpan.FromMilliseconds(10));

		// 0.5 is sent and its push ends canceled; 0.8 is enqueued only after that, and must still
		// be sent.
		queue.Enqueue(0.5f);
		await SoundboardDeepLinkTests.WaitUntilAsync(() => sent.Count == 1);
		queue.Enqueue(0.8f);
		await SoundboardDeepLinkTests.WaitUntilAsync(() => sent.Count == 2);

		Assert.Equal([0.5f, 0.8f], sent);
	}

	/// <summary>
	/// Only the ID and a substitute device are set; nothing else on the mix is configured.
	/// </summary>
	private static IAudioMixModel Mix(string id)
	{
		var mix = Substitute.For<IAudioMixModel>();
		var mixId = AudioMixId.New(id);
		mix.AudioMixId.Returns(mixId);
		mix.Device.Returns(Substitute.For<IOutputDevice>());
		return mix;
	}

	/// <summary>
	/// Each call gets a new GUID as its ID, so two inputs with the same name stay distinct.
	/// </summary>
	internal static IAudioInputModel Input(string name)
	{
		var input = Substitute.For<IVirtualAudioInputModel>();
		var inputId = AudioInputId.New(Guid.NewGuid().ToString());
		input.InputId.Returns(inputId);
		input.Name.Returns(name);
		// The lambda builds a new InputSettings on each call, with empty mix lists and maps and
		// with both the device ID and the pipeline ID set to the input ID.
		input.ToInputSetting().Returns(_ => (inputId.Id, new InputSettings
		{
			InputName = name,
			MixerIds = [],
			VolumeForMix = new Dictionary<string, float>(),
			MuteForMix = new Dictionary<string, bool>(),
			DeviceSettings = new DeviceSettings { DeviceId = inputId.Id, DeviceName = name, DeviceType = AudioDeviceType.WaveSoftwareInputDevice },
			PipelineDeviceInternalId = inputId.Id,
			AudioPluginConfigurations = [],
			AudioAppConfigurations = [],
		}));
		return input;
	}

	private static IAudioInputMixModel Link(IAudioInputModel input, IAudioMixModel mix)
	{
		// Read before configuring: a substitute's call inside Returns would be taken for the configured one.
		var inputId = input.InputId;
		var mixId = mix.AudioMixId;
		var link = Substitute.For<IAudioInputMixModel>();
		// Activation state lives in this captured local: Activate and Deactivate set it, IsActive
		// reads it, and it starts false, while Volume is fixed at 1.
		var isActive = false;
		link.AudioInputModel.Returns(input);
		link.AudioInputId.Returns(inputId);
		link.AudioMixId.Returns(mixId);
		link.Volume.Returns(1f);
		link.IsActive.Returns(_ => isActive);
		link.When(l => l.Activate()).Do(_ => isActive = true);
		link.When(l => l.Deactivate()).Do(_ => isActive = false);
		return link;
	}
}
