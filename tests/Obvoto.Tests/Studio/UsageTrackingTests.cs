using System.IO.Abstractions.TestingHelpers;
using Microsoft.Extensions.Logging.Abstractions;
using Microsoft.Extensions.Time.Testing;
using NSubstitute;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.Core.Wrapper;
using Obvoto.BaseClasses.WinUI;
using Obvoto.EventTracking;
using Obvoto.Studio.Configuration;
using Obvoto.Studio.Services;
using Obvoto.Studio.Services.Tracking;
using Xunit;

namespace Obvoto.Tests.Studio;

// Studio's usage counters keep what the daily summaries report (the summaries themselves are built by the native
// event tracker, which can't run here): a burst of adjustments to one property counts once, controls of unknown
// devices count not at all, and recordings add their whole seconds. Events not yet sent survive a restart on disk.
public class UsageTrackingTests
{
	private readonly SettingsService _settings = new(new MockFileSystem(), "/appdata/settings.json", NullLogger<SettingsService>.Instance);
	private readonly FakeTimeProvider _time = new();

	[Fact]
	public void Counters_CountABurstOfAdjustmentsOnce_DropUnknownDevices_AndAddWholeSeconds()
	{
		using (var controls = new ControlActionCounter(_settings, _time))
		using (var recordings = new RecordingUsageCounter(_settings, _time))
		{
			// Adjustments at 0, 300 and 700 ms are one burst; the one at 1300 ms starts the next.
			foreach (var gap in new[] { 0, 300, 400, 600 })
			{
				_time.Advance(TimeSpan.FromMilliseconds(gap));
				controls.Count(ControlSource.StreamDeck, "prompter", ControlActionKind.Property, "brightness");
			}

			controls.Count(ControlSource.Shortcut, "camera", ControlActionKind.Action, "snapshot");
			controls.Count(ControlSource.Shortcut, "camera", ControlActionKind.Action, "snapshot");
			controls.Count(ControlSource.StreamDeck, "mixer", ControlActionKind.Action, "mute");
			controls.Count(ControlSource.StreamDeck, "camera", ControlActionKind.Action, "");
			recordings.CountSuccessfulRecording(TimeSpan.FromSeconds(90.9));
			recordings.CountSuccessfulRecording(TimeSpan.FromSeconds(0.6));
			recordings.CountFailedRecording();
			_time.Advance(TimeSpan.FromSeconds(5));
		}

		Assert.Equal([
			new ControlActionCount(ControlSource.StreamDeck, ControlDeviceClass.Prompter, ControlActionKind.Property, "brightness", 2),
			new ControlActionCount(ControlSource.Shortcut, ControlDeviceClass.Camera, ControlActionKind.Action, "snapshot", 2),
		], _settings.Get(Settings.ControlActionUsageTotals).Totals!.Counts);
		Assert.Equal(new RecordingTotals(2, 1, 90), _settings.Get(Settings.RecordingUsageTotals).Totals);
	}

	[Fact]
	public void PendingEvents_AreKeptOnDiskForTheNextStart_ReplacingTheOlderCopyInTheSettings()
	{
		var fileSystem = new MockFileSystem();
		var app = Substitute.For<IApplicationConfiguration>();
		app.AppDataDirectory.Returns("/appdata/Studio");
		_settings.Set(Settings.DataMasterEventPersistence, "[\"legacy\"]");
		DataMasterEventStore Open() => new(fileSystem, app, _settings, new TaskWrapper(), NullLogger<DataMasterEventStore>.Instance);

		var store = Open();
		Assert.Equal("[\"legacy\"]", store.Load());
		store.Store("[\"first\"]");
		store.Store("[\"second\"]");
		Assert.True(store.Flush(TimeSpan.FromSeconds(10)));

		Assert.Equal("[\"second\"]", Open().Load());
		Assert.Equal(string.Empty, _settings.Get(Settings.DataMasterEventPersistence));
	}
}
