/*
 * The first test builds a state folder on disk, runs HealthReportService with a real
 * AudioSessionReportService over empty substitutes, and reads the entry names of the zip it
 * writes. The second test runs the real AudioSessionsObserverService against two substituted
 * devices and checks the JSON that the session report writes. Both tests work in a temporary
 * folder unique to the instance, which Dispose deletes with its contents.
 */
using System.Collections.ObjectModel;
using System.IO.Compression;
using Microsoft.Extensions.Logging.Abstractions;
using NSubstitute;
using NSubstitute.ExceptionExtensions;
using Obvoto.BaseClasses.Core.AppInfo;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInputMix;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioMix;
using Obvoto.WaveLink.AppLogic.Services.AppCatalog;
using Obvoto.WaveLink.AppLogic.Services.AppRouting;
using Obvoto.WaveLink.AppLogic.Services.AudioMixing;
using Obvoto.WaveLink.AppLogic.Services.AudioPluginHost;
using Obvoto.WaveLink.AppLogic.Services.DeviceSupport;
using Obvoto.WaveLink.AppLogic.Services.HealthReport;
using Xunit;

namespace Obvoto.Tests.WaveLink;

// The health report archives the app's state folder (without WebView2 data, older archives or
// the report folder itself) with the session report and whatever engine dumps could be written.
public sealed class HealthReportTests : IDisposable
{
	/// <summary>
	/// The Guid keeps the folders of concurrent or repeated runs apart.
	/// </summary>
	private readonly string _state = Path.Combine(Path.GetTempPath(), "wavelink-tests-" + Guid.NewGuid());

	public void Dispose() => Directory.Delete(_state, recursive: true);

	[Fact]
	public async Task Archive_HoldsTheStateFilesAndTheReportsThatCouldBeWritten()
	{
		// The settings file must be archived, while the EBWebView data and old.zip must be left
		// out.
		Directory.CreateDirectory(Path.Combine(_state, "Settings"));
		Directory.CreateDirectory(Path.Combine(_state, "EBWebView"));
		File.WriteAllText(Path.Combine(_state, "Settings", "settings.json"), "{}");
		File.WriteAllText(Path.Combine(_state, "EBWebView", "cache.bin"), "x");
		File.WriteAllText(Path.Combine(_state, "old.zip"), "x");
		// The report directory lies inside the folder being archived, so the archive must not
		// include its own output.
		var reportDirectory = Path.Combine(_state, HealthReportService.HealthReportDirectoryName);

		var mixer = Substitute.For<IAudioMixer>();
		// With empty collections, the session report has nothing to list but is still written.
		mixer.Inputs.Returns(Array.Empty<IAudioInputModel>());
		mixer.Mixes.Returns(Array.Empty<IAudioMixModel>());
		mixer.InputMixes.Returns(Array.Empty<IAudioInputMixModel>());
		var routing = Substitute.For<IAudioAppRouting>();
		routing.GetAllRoutedApplications().Returns(Array.Empty<AudioAppModel>());
		routing.GetAllUnroutedApplications().Returns(Array.Empty<AudioAppModel>());
		var sessions = Substitute.For<IAudioSessionsObserverService>();
		sessions.Sessions.Returns(new ReadOnlyObservableCollection<IAudioDeviceSession>([]));
		var engine = Substitute.For<IAudioEngine>();
		// The mixer dump throws DllNotFoundException.
		engine.When(e => e.DumpTUSBAudioMixerConfig(Arg.Any<string>())).Throw(new DllNotFoundException("EWLWApi"));
		var pluginHost = Substitute.For<IAudioPluginHostService>();
		// The plugin host writes a small JSON file to the path it is given, so a PluginGraph_
		// entry should appear.
		pluginHost.When(p => p.WriteGraphJsonToFile(Arg.Any<string>())).Do(call => File.WriteAllText(call.Arg<string>(), "{\"graph\":1}"));

		var service = new HealthReportService(
			new AudioSessionReportService(mixer, routing, sessions, NullLogger<AudioSessionReportService>.Instance),
			engine, pluginHost, NullLogger<HealthReportService>.Instance);
		await service.SaveReportWithArchiveAsync(_state, reportDirectory);

		// Exactly one archive named HealthReport_*.zip must be written.
		var archivePath = Assert.Single(Directory.GetFiles(reportDirectory, "HealthReport_*.zip"));
		using var archive = ZipFile.OpenRead(archivePath);
		// The names are normalized to forward slashes before they are compared.
		var names = archive.Entries.Select(entry => entry.FullName.Replace('\\', '/')).ToList();
		Assert.Contains("Settings/settings.json", names);
		Assert.DoesNotContain(names, name => name.StartsWith("EBWebView") || name.EndsWith(".zip"));
		// The reports written for this run sit under the HealthReport/ prefix inside the archive.
		Assert.Contains(names, name => name.StartsWith("HealthReport/AudioSessionReport_"));
		Assert.Contains(names, name => name.StartsWith("HealthReport/PluginGraph_"));
		// The mixer dump failed, so it is left out rather than failing the report.
		Assert.DoesNotContain(names, name => name.Contains("TUSBAudioMixerConfig"));
	}

	// The session report's observed sessions follow an app that moved to another output device: its new session
	// replaces the one it had on the old device.
	[Fact]
	public async Task SessionReport_ShowsTheSessionOfAnAppThatMovedToAnotherDevice()
	{
		var speakers = Substitute.For<IMMAudioDeviceModel>();
		speakers.EndpointId.Returns("speakers");
		var headset = Substitute.For<IMMAudioDeviceModel>();
		headset.EndpointId.Returns("headset");
		IAudioDeviceSession Session(IMMAudioDeviceModel device)
		{
			var session = Substitute.For<IAudioDeviceSession>();
			// Both sessions share process 42 and the app "Game"; they differ only in their device.
			session.ProcessId.Returns(42u);
			session.AppInfo.Returns(AppInfo.FromDisplayName("Game"));
			session.Device.Returns(device);
			return session;
		}
		IAudioDeviceSession[] onSpeakers = [Session(speakers)], onHeadset = [Session(headset)];
		// The observer is built while only the speakers have a session.
		speakers.Sessions.Returns(onSpeakers);
		var devices = Substitute.For<IAudioDeviceManager>();
		devices.GetAllAudioDevices().Returns([speakers, headset]);
		var sessions = new AudioSessionsObserverService(devices, Substitute.For<IBlacklistProvider>(), NullLogger<AudioSessionsObserverService>.Instance);

		speakers.Sessions.Returns([]);
		headset.Sessions.Returns(onHeadset);
		// Only the headset raises SessionsChanged; the speakers never do, yet the report must no
		// longer show their session.
		headset.SessionsChanged += Raise.Event();

		var mixer = Substitute.For<IAudioMixer>();
		mixer.Inputs.Returns(Array.Empty<IAudioInputModel>());
		mixer.Mixes.Returns(Array.Empty<IAudioMixModel>());
		// The report is written straight into _state, which is still empty in this test.
		await new AudioSessionReportService(mixer, Substitute.For<IAudioAppRouting>(), sessions, NullLogger<AudioSessionReportService>.Instance).SaveReportAsync(_state);
		// Exactly one file must be in the folder, and that file is the report.
		var report = File.ReadAllText(Assert.Single(Directory.GetFiles(_state)));
		// The check matches the text of the indented JSON, with a space after the colon.
		Assert.Contains("\"DeviceId\": \"headset\"", report);
		Assert.DoesNotContain("\"DeviceId\": \"speakers\"", report);
	}
}
