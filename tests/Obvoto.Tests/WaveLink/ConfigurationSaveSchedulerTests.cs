/*
 * The tests run ConfigurationSaveScheduler on a FakeTimeProvider, so time moves only when the test
 * advances it, and its timers fire inside Advance. The first test wires the scheduler into the
 * real Configuration with a substituted mixer and reads the saved mix name back from in-memory
 * settings. The other tests count SaveDue raises from a bare scheduler fed by a local change
 * source, built by Create.
 */
using System.IO.Abstractions.TestingHelpers;
using Microsoft.Extensions.Logging.Abstractions;
using Microsoft.Extensions.Time.Testing;
using NSubstitute;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioMix;
using Obvoto.WaveLink.AppLogic.Models.IODevices;
using Obvoto.WaveLink.AppLogic.Services.AudioMixing;
using Obvoto.WaveLink.AppLogic.Services.ChannelBoost;
using Obvoto.WaveLink.AppLogic.Services.Configuration;
using Obvoto.WaveLink.AppLogic.Services.DeviceSupport;
using Obvoto.WaveLink.AppLogic.Services.HardwareMixingObserver;
using Obvoto.WaveLink.AppLogic.Settings;
using Xunit;

namespace Obvoto.Tests.WaveLink;

// Changes to the saved state are debounced into one save of the mixer's configuration; a steady stream of
// changes still saves within two seconds, and nothing is saved before the configuration is loaded, after Stop,
// or while a device is in firmware recovery.
public class ConfigurationSaveSchedulerTests
{
	[Fact]
	public void Configuration_SavesTheMixerOnceAfterABurst_ButNotBeforeLoadOrDuringFirmwareRecovery()
	{
		var clock = new FakeTimeProvider();
		var mixName = "Stream";
		using var settings = new SettingsService(new MockFileSystem(), "/appdata/settings.json", NullLogger<SettingsService>.Instance);
		var mixer = Substitute.For<IAudioMixer>();
		mixer.Mixes.Returns([Substitute.For<IAudioMixModel>()]);
		// The lambda runs on every call, so a save reads mixName at the time it happens; a save
		// after the rename would store "Renamed".
		mixer.GetMixConfiguration().Returns(_ => [("stream", new MixSettings { Id = "stream", DeviceId = "stream", Name = mixName, OutputDevices = [] })]);
		mixer.GetInputConfiguration().Returns([]);
		var inputSelection = Substitute.For<IHwMixerInputSelectionService>();
		// For any arguments, ResolveOverflow returns null.
		inputSelection.ResolveOverflow(default!, default).ReturnsForAnyArgs((IReadOnlySet<string>?)null);
		var boosts = Substitute.For<IChannelBoostService>();
		boosts.GetAllStates().Returns(new Dictionary<string, ChannelBoostState>());
		var deviceSupport = Substitute.For<IDeviceSupportService>();
		deviceSupport.GetDeviceParameterConfiguration(default!).ReturnsForAnyArgs([]);
		// The mixer is the scheduler's only change source.
		var scheduler = new ConfigurationSaveScheduler([mixer], clock, NullLogger<ConfigurationSaveScheduler>.Instance);
		using var configuration = new Obvoto.WaveLink.AppLogic.Services.Configuration.Configuration(mixer, Substitute.For<IAudioDeviceManager>(), Substitute.For<IIODeviceManager>(),
			deviceSupport, boosts, Substitute.For<IAudioEngine>(), Substitute.For<IHardwareMixingObserverService>(), inputSelection, scheduler, settings, clock,
			NullLogger<Obvoto.WaveLink.AppLogic.Services.Configuration.Configuration>.Instance);
		// This returns the stored name of the "stream" mix, or null until something has been
		// saved.
		string? Saved() => settings.Get(AppLogicSettings.MixSettings).GetValueOrDefault("stream")?.Name;

		// Saving before Load stores nothing.
		configuration.Save();
		Assert.Null(Saved());

		configuration.Load();
		// Two changes in a row and 500 ms of quiet give one save of "Stream".
		mixer.PersistedStateChanged += Raise.Event();
		mixer.PersistedStateChanged += Raise.Event();
		clock.Advance(TimeSpan.FromMilliseconds(500));
		Assert.Equal("Stream", Saved());

		// Once a device reports firmware recovery, the rename and the change that follow are not
		// saved, even after 5 s.
		deviceSupport.DfuDeviceConnectionChanged += Raise.Event<EventHandler<bool>>(deviceSupport, true);
		mixName = "Renamed";
		mixer.PersistedStateChanged += Raise.Event();
		clock.Advance(TimeSpan.FromSeconds(5));
		Assert.Equal("Stream", Saved());
	}

	[Fact]
	public void ChangesInABurst_GiveOneSave()
	{
		var (scheduler, source, clock, saves) = Create();
		scheduler.Start();

		// Worked timing: changes at 0 and 300 ms mean nothing is saved at 799 ms, and the one save
		// comes at 800 ms, 500 ms after the last change.
		source.Change();
		clock.Advance(TimeSpan.FromMilliseconds(300));
		source.Change();
		clock.Advance(TimeSpan.FromMilliseconds(499));
		Assert.Equal(0, saves());

		clock.Advance(TimeSpan.FromMilliseconds(1));
		Assert.Equal(1, saves());
	}

	[Fact]
	public void SteadyChanges_SaveAfterTwoSecondsAndStopDropsChanges()
	{
		var (scheduler, source, clock, saves) = Create();
		// A change before Start is dropped, even after a second has passed.
		source.Change();
		clock.Advance(TimeSpan.FromSeconds(1));
		Assert.Equal(0, saves());

		scheduler.Start();
		// Changes at 0, 400, 800, 1200 and 1600 ms each restart the 500 ms wait, so the single
		// save by 2000 ms comes from the two-second limit.
		for (var i = 0; i < 5; i++)
		{
			source.Change();
			clock.Advance(TimeSpan.FromMilliseconds(400));
		}

		Assert.Equal(1, saves());

		// After Stop, even 10 s after a change give no further save.
		scheduler.Stop();
		source.Change();
		clock.Advance(TimeSpan.FromSeconds(10));
		Assert.Equal(1, saves());
	}

	/// <summary>
	/// Create gives a bare scheduler that has not been started, and a closure that reads how many
	/// times SaveDue has fired.
	/// </summary>
	private static (ConfigurationSaveScheduler Scheduler, ChangeSource Source, FakeTimeProvider Clock, Func<int> Saves) Create()
	{
		var clock = new FakeTimeProvider();
		var source = new ChangeSource();
		var scheduler = new ConfigurationSaveScheduler([source], clock, NullLogger<ConfigurationSaveScheduler>.Instance);
		var saves = 0;
		scheduler.SaveDue += (_, _) => saves++;
		return (scheduler, source, clock, () => saves);
	}

	/// <summary>
	/// A minimal change source that the test fires by hand.
	/// </summary>
	private sealed class ChangeSource : IConfigurationChangeSource
	{
		public event EventHandler? PersistedStateChanged;

		public void Change() => PersistedStateChanged?.Invoke(this, EventArgs.Empty);
	}
}
