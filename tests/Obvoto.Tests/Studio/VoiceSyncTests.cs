/*
 * The transcription test runs the real AudioBuffer and SpeechTranscriptionService between a
 * substitute microphone and a substitute model. Say feeds consecutive numbered samples, so the
 * windows the model records show which samples each one held. The model substitute returns text
 * built from a window's last sample, and the test compares the windows and the transcripts that
 * were raised. The other tests call CtcDecoder.Decode directly and ask ModelDownloadService about
 * updates against a model description written into a MockFileSystem.
 */
using System.IO.Abstractions.TestingHelpers;
using System.Runtime.InteropServices;
using System.Text.Json;
using Microsoft.Extensions.Logging.Abstractions;
using NSubstitute;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.Core.Update;
using Obvoto.BaseClasses.WinUI;
using Obvoto.Prompter.Configuration;
using Obvoto.Prompter.Services.AudioCapture;
using Obvoto.Prompter.VoiceSync;
using Obvoto.Prompter.VoiceSync.Models;
using Obvoto.Prompter.VoiceSync.Models.Records;
using Obvoto.Prompter.VoiceSync.Models.Wav2Vec2;
using Obvoto.Prompter.VoiceSync.Speech;
using Xunit;

namespace Obvoto.Tests.Studio;

// The microphone's audio is cut into windows, the first after the initial delay with silence in
// front, then one per step holding the latest samples; each window's transcript reaches the prompter, blank ones and
// audio after a stop don't. The microphone (WASAPI) and the ONNX model are substituted; the model's logits are read
// by the CTC decoder. A model installed with its compiled variant for one of this machine's execution providers is up
// to date, even when the catalogue also has a variant for another provider here.
public class VoiceSyncTests
{
	private static void Say(IAudioCaptureService microphone, int from, int to)
	{
		// Builds samples from "from" to "to" inclusive, each carrying its own number,
		// reinterpreted as raw bytes for a frame in the default capture format.
		float[] samples = [.. Enumerable.Range(from, to - from + 1).Select(i => (float)i)];
		microphone.FrameAvailable += Raise.EventWith(microphone, new AudioFrameEventArgs(MemoryMarshal.AsBytes(samples.AsSpan()).ToArray(), AudioCaptureSettings.Default, TimeSpan.Zero));
	}

	[Fact]
	public async Task CapturedSpeech_IsTranscribedWindowByWindow_UntilStopped()
	{
		var settings = new SettingsService(new MockFileSystem(), "/appdata/settings.json", NullLogger<SettingsService>.Instance);
		// At 100 samples a second the window is 10 samples, the step 5 and the initial delay 5.
		// The first window is therefore 5 zeros followed by samples 1 to 5. Each later window
		// moves on 5 samples, giving 1 to 10 and then 6 to 15.
		settings.Set(Settings.VoiceSync.AudioBufferSampleRate, 100u);
		settings.Set(Settings.VoiceSync.AudioBufferWindowMs, 100);
		settings.Set(Settings.VoiceSync.AudioBufferStepMs, 50);
		settings.Set(Settings.VoiceSync.AudioBufferInitialDelayMs, 50);
		var microphone = Substitute.For<IAudioCaptureService>();
		var windows = new List<float[]>();
		var model = Substitute.For<ISpeechTranscriptionModel>();
		model.ModelId.Returns("wav2vec2");
		model.LoadAsync().Returns(true);
		model.TranscribeAsync(Arg.Any<ReadOnlyMemory<float>>()).Returns(call =>
		{
			windows.Add(call.Arg<ReadOnlyMemory<float>>().ToArray());
			// The window ending at sample 15 gets a blank transcript, which is not raised, so "up
			// to 15" never arrives.
			return windows[^1][^1] == 15 ? " " : $"up to {windows[^1][^1]}";
		});
		var models = Substitute.For<ISpeechTranscriptionModelProvider>();
		models.CreateModel("wav2vec2").Returns(model);
		using var speech = new SpeechTranscriptionService(microphone, new AudioBuffer(settings, NullLogger<AudioBuffer>.Instance), models, NullLogger<SpeechTranscriptionService>.Instance);
		var heard = new List<string>();
		speech.TranscriptionAvailable += (_, text) => heard.Add(text);

		// Starting before a model is loaded fails.
		Assert.False(await speech.StartAsync());
		Assert.True(await speech.LoadModelAsync("wav2vec2"));
		Assert.True(await speech.StartAsync());
		Say(microphone, 1, 15);
		await speech.StopAsync();
		// Samples sent after StopAsync produce no window.
		Say(microphone, 16, 25);

		Assert.Equal([[0, 0, 0, 0, 0, 1, 2, 3, 4, 5], [1, 2, 3, 4, 5, 6, 7, 8, 9, 10], [6, 7, 8, 9, 10, 11, 12, 13, 14, 15]], windows);
		Assert.Equal(["up to 5", "up to 10"], heard);
	}

	[Fact]
	public void Ctc_KeepsEachStepsBestToken_DroppingBlanksRepeatsAndUnknownTokens()
	{
		// Index 0 has no vocabulary entry and separates repeats, so 1,1 gives one h and 3,3,0,3
		// gives two l. Index 6 has no entry and is dropped, and the space from 5 does not appear
		// in the result.
		var vocabulary = new Dictionary<int, string> { [1] = "h", [2] = "e", [3] = "l", [4] = "o", [5] = " " };
		int[] best = [1, 1, 0, 2, 3, 3, 0, 3, 4, 6, 5];
		// Logits are laid out step by step, 7 classes per step, with a single 1 at each step's
		// best index so that index wins.
		var logits = new float[best.Length * 7];
		for (var step = 0; step < best.Length; step++)
		{
			logits[(step * 7) + best[step]] = 1;
		}

		Assert.Equal("hello", CtcDecoder.Decode(logits, best.Length, 7, vocabulary));
	}

	[Fact]
	public void AModelInstalledWithTheVariantForOneOfTwoProvidersHere_HasNoUpdate()
	{
		var fileSystem = new MockFileSystem();
		var appConfig = Substitute.For<IApplicationConfiguration>();
		appConfig.AppDataDirectory.Returns("/appdata");
		var config = new VoiceSyncConfiguration(appConfig, fileSystem);
		var providers = Substitute.For<IExecutionProviderInstallService>();
		providers.GetInstalledInfo(default!).ReturnsForAnyArgs(call => new ExecutionProviderLocalInfo((string)call[0], "1", (string)call[0], "provider.dll"));
		var onnx = Substitute.For<IOrtEnvironmentService>();
		// Every execution provider counts as available and installed at version 1, so both the dml
		// and qnn variants apply to this machine.
		onnx.IsExecutionProviderAvailable(default!).ReturnsForAnyArgs(true);
		var downloads = new ModelDownloadService(new HttpClient(), Substitute.For<IUpdateUrlProvider>(), providers, onnx, config, fileSystem, NullLogger<ModelDownloadService>.Instance);
		// The installed model is version 2 with its dml variant at version 1, matching the
		// catalogue entry below, which also offers a qnn variant.
		var installed = new ModelLocalInfo("en", ["en"], "English", "2", ModelExecutionProvider.Wav2Vec2, new ModelLocalCompiledInfo("dml", "1"));
		fileSystem.AddFile(fileSystem.Path.Combine(config.ModelDirectory, "en", config.ModelInfoFileName), new MockFileData(JsonSerializer.Serialize(installed, ModelLocalInfoContext.Default.ModelLocalInfo)));

		var model = new ModelCatalogueEntry("en", "English", "ctc", ["en"], "2", "https://models.example/en.zip", "", 1, ModelExecutionProvider.Wav2Vec2)
		{
			Compiled = [new("dml", "1", "https://models.example/en-dml.zip", "", 1), new("qnn", "1", "https://models.example/en-qnn.zip", "", 1)],
		};

		Assert.False(downloads.IsUpdateAvailable(model));
	}
}
