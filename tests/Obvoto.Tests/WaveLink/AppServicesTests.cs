/*
 * Builds a service provider from App.RegisterServices on an uninitialized App and registers
 * substitutes after it for the audio engine, device manager, model factories, file system and
 * other platform-bound services. It then checks that the mixing table, its export view model and
 * the plug-in server's dependencies resolve and work together. BuildProvider hands out the
 * dispatcher substitute so that a test can change how queued work runs after setup. The factory
 * substitutes give every mix a substitute model, every input a model from AudioMixerTests.Input
 * and every link an always-active link from AudioFlowTests.Link, so the real mixer and view models
 * run over them.
 */
using System.Collections.Concurrent;
using System.Collections.ObjectModel;
using System.IO.Abstractions;
using System.IO.Abstractions.TestingHelpers;
using System.Reflection;
using System.Runtime.CompilerServices;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Dispatching;
using NSubstitute;
using Obvoto.BaseClasses.Core.Wrapper;
using Obvoto.BaseClasses.Hid;
using Obvoto.BaseClasses.WinUI;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Theme;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.WaveLink;
using Obvoto.WaveLink.AppLogic.Datatypes;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInputMix;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioMix;
using Obvoto.WaveLink.AppLogic.Models.IODevices;
using Obvoto.WaveLink.AppLogic.Services.AudioMixing;
using Obvoto.WaveLink.AppLogic.Services.AudioPipelines;
using Obvoto.WaveLink.AppLogic.Services.AudioPluginHost;
using Obvoto.WaveLink.AppLogic.Services.Configuration;
using Obvoto.WaveLink.AppLogic.Services.DeviceSupport;
using Obvoto.WaveLink.AppLogic.Services.EventTracker;
using Obvoto.WaveLink.AppLogic.Services.WaveCast;
using Obvoto.WaveLink.Services.WaveCast.StreamDeck;
using Obvoto.WaveLink.Services.WebSocket;
using Obvoto.WaveLink.ViewModels.MixingTable;
using Obvoto.WaveLink.ViewModels.WaveCast;
using Xunit;

namespace Obvoto.Tests.WaveLink;

// The services as App.RegisterServices (with AppLogicServices.Register) registers them build the mixing
// table with a mix (whose view model reaches the Wave Cast remote mixer), which keeps the user's channel order when
// it reloads and offers the Stream Deck export once its choices are made, and Wave Link's plug-in server; only what
// calls Windows, WinUI or the native engines is faked.
public class AppServicesTests
{
	/// <summary>
	/// The WebSocketService check uses Single, which throws unless the class has exactly one
	/// constructor; inside Assert.All, GetRequiredService throws for any parameter type that has no
	/// registration.
	/// </summary>
	[Fact]
	public void MixingTableAndWebSocketService_ResolveFromAppsRegistrations()
	{
		// The mix is added through the mixer before the table is resolved, and the table then
		// lists it by name.
		using var provider = BuildProvider(out var dispatcher);
		provider.GetRequiredService<IAudioMixer>().AddAudioMix("Stream Mix");

		Assert.Equal(["Stream Mix"], provider.GetRequiredService<MixingTableViewModel>().OutputMixList.Select(mix => mix.Name));
		// The plug-in server's remote mixer handler starts tracking the remote mixer.
		new RemoteMixerChangeTracker(provider.GetRequiredService<IWaveCastEngine>(), dispatcher).Start(provider.GetRequiredService<Lazy<RemoteMixerViewModel>>().Value);
		// WebSocketService gets all its services (its constructor then reads the WinUI application's resources, which
		// can't run here).
		Assert.All(typeof(WebSocketService).GetConstructors().Single().GetParameters(), p => provider.GetRequiredService(p.ParameterType));
	}

	[Fact]
	public void MixingTable_KeepsTheUsersChannelOrderWhenReloaded()
	{
		using var provider = BuildProvider(out _);
		var mixer = provider.GetRequiredService<IAudioMixer>();
		mixer.AddAudioMix("Stream Mix");
		mixer.AddSoftwareInput("System");
		mixer.AddSoftwareInput("Music");
		var table = provider.GetRequiredService<MixingTableViewModel>();
		// With exactly two channels, moving index 1 to index 0 reverses the list, so the reversed
		// IDs taken now are the order that the move must produce and the reload must keep; the
		// move is called through IMixingTableViewModel.
		var order = table.InputChannelList.Select(channel => channel.Id).Reverse().ToList();
		((IMixingTableViewModel)table).MoveInputChannel(1, 0);

		table.ReloadFromAudioMixer();

		Assert.Equal(order, table.InputChannelList.Select(channel => channel.Id));
	}

	[Fact]
	public void MixingTable_ReadsItsChannelOrderOnlyOnTheDispatcher()
	{
		using var provider = BuildProvider(out var dispatcher);
		var mixer = provider.GetRequiredService<IAudioMixer>();
		mixer.AddAudioMix("Stream Mix");
		// The table is resolved while the dispatcher still runs handlers inline, so its setup
		// completes normally.
		provider.GetRequiredService<MixingTableViewModel>();
		// From here on, TryEnqueue reports success but never runs the handler; this later Returns
		// replaces the inline one.
		dispatcher.TryEnqueue(Arg.Any<DispatcherQueueHandler>()).Returns(true);
		var saved = false;
		provider.GetRequiredService<IMixerOrderNotifier>().OrderChanged += (_, _) => saved = true;

		// The mixer's event comes off the UI thread; nothing queued on the dispatcher has run yet.
		mixer.AddSoftwareInput("Music");

		// OrderChanged is not raised, since the queued work never ran.
		Assert.False(saved);
	}

	[Fact]
	public void MixingTable_StreamDeckExportTurnsOnOnceADeviceTypeIsChosen()
	{
		using var provider = BuildProvider(out _);
		provider.GetRequiredService<IAudioMixer>().AddAudioMix("Stream Mix");
		// The plug-in is marked as connected and an SD device type is offered before the choice is
		// made.
		var export = provider.GetRequiredService<MixingTableViewModel>().ExportToStreamDeckViewModel;
		export.SetPluginConnectionState(true);
		export.DeviceTypes.Add(Obvoto.WaveLink.Services.WebSocket.Dto.SdDeviceType.SD);
		var enabled = export.ExportCommand.CanExecute(null);
		// Reads CanExecute again on each CanExecuteChanged, so after the selection, enabled holds
		// the value from the last change.
		export.ExportCommand.CanExecuteChanged += (_, _) => enabled = export.ExportCommand.CanExecute(null);

		export.SelectedDeviceType = Obvoto.WaveLink.Services.WebSocket.Dto.SdDeviceType.SD;

		Assert.True(enabled);
	}

	private static ServiceProvider BuildProvider(out IDispatcherQueueWrapper dispatcher)
	{
		var config = Substitute.For<IApplicationConfiguration>();
		// The configuration reports a settings path; the IFileSystem registered below is an
		// in-memory MockFileSystem.
		config.SettingsFilePath.Returns("/appdata/settings.json");
		var app = (App)RuntimeHelpers.GetUninitializedObject(typeof(App));
		typeof(ApplicationBase).GetField("_configuration", BindingFlags.NonPublic | BindingFlags.Instance)!.SetValue(app, config);
		typeof(ApplicationBase).GetField("_dispatcherQueue", BindingFlags.NonPublic | BindingFlags.Instance)!.SetValue(app, RuntimeHelpers.GetUninitializedObject(typeof(DispatcherQueue)));
		var services = new ServiceCollection();
		typeof(App).GetMethod("RegisterServices", BindingFlags.NonPublic | BindingFlags.Instance)!.Invoke(app, [services]);

		dispatcher = Substitute.For<IDispatcherQueueWrapper>();
		// Queued handlers run inline here; MixingTable_ReadsItsChannelOrderOnlyOnTheDispatcher
		// changes this after setup.
		dispatcher.TryEnqueue(Arg.Any<DispatcherQueueHandler>()).Returns(call =>
		{
			call.Arg<DispatcherQueueHandler>()();
			return true;
		});
		var audioEngine = Substitute.For<IAudioEngine>();
		// Gives callers an empty dictionary rather than the substitute's default return value.
		audioEngine.GetOpenHidDevices().Returns(new ConcurrentDictionary<string, IHidDeviceModel>());
		var mixes = Substitute.For<IAudioMixModelFactory>();
		// The first argument becomes the mix's ID; the other arguments are ignored.
		mixes.Create(Arg.Any<string>(), Arg.Any<string>(), Arg.Any<IAudioPipelines>()).Returns(call => Mix(call.ArgAt<string>(0)));
		var inputs = Substitute.For<IAudioInputModelFactory>();
		inputs.Create(Arg.Any<string>()).Returns(call => Input(call.Arg<string>()));
		var links = Substitute.For<IAudioInputMixModelFactory>();
		links.New(Arg.Any<IAudioInputModel>(), Arg.Any<IAudioMixModel>()).Returns(call => AudioFlowTests.Link(call.ArgAt<IAudioInputModel>(0), call.ArgAt<IAudioMixModel>(1)));
		// These are added after RegisterServices, so they resolve in place of App's own
		// registrations. The device manager substitute also implements IConfigurationChangeSource,
		// but AddSingleton infers IAudioDeviceManager, so it is registered only under that type.
		services.AddSingleton(dispatcher).AddSingleton(audioEngine).AddSingleton(mixes).AddSingleton(inputs).AddSingleton(links).AddSingleton<IFileSystem>(new MockFileSystem())
			.AddSingleton(Substitute.For<ILocalizationManager>()).AddSingleton(Substitute.For<IAppThemeWatcher>()).AddSingleton(Substitute.For<IAppCapabilityWrapperFactory>())
			.AddSingleton(Substitute.For<IAudioDeviceManager, IConfigurationChangeSource>()).AddSingleton(Substitute.For<IEventTrackerService>())
			.AddSingleton(Substitute.For<IAudioPluginHostService>()).AddSingleton(Substitute.For<IWaveCastEngine>());
		return services.BuildServiceProvider();
	}

	private static IAudioMixModel Mix(string id)
	{
		var mix = Substitute.For<IAudioMixModel>();
		// The output device's ID is the same string as the mix ID, and every mix is named Stream
		// Mix whatever its ID.
		var mixId = AudioMixId.New(id);
		var device = Substitute.For<IOutputDevice>();
		device.DeviceId.Returns(id);
		mix.AudioMixId.Returns(mixId);
		mix.Name.Returns("Stream Mix");
		mix.Device.Returns(device);
		mix.OutputDevicesSink.Returns(new ReadOnlyObservableCollection<IOutputDevice>([]));
		return mix;
	}

	private static IAudioInputModel Input(string name)
	{
		// Starts from the substitute made by AudioMixerTests.Input, which is an
		// IVirtualAudioInputModel, and adds a software device type, empty sessions and plug-in
		// configurations, and a new Lock for each input.
		var input = (IVirtualAudioInputModel)AudioMixerTests.Input(name);
		input.AudioDeviceType.Returns(AudioDeviceType.WaveSoftwareInputDevice);
		input.AudioSessions.Returns(new ReadOnlyObservableCollection<AudioAppModel>([]));
		input.PluginConfigsLock.Returns(new Lock());
		input.UserAudioPluginConfigurations.Returns(new ReadOnlyObservableCollection<EWLWFilterConfiguration>([]));
		return input;
	}
}
