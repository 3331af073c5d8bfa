/*
 * Exercises the soundboard's service, shuffle, import rules, hotkey advisor, waveform peaks and
 * Stream Deck export, mostly as direct calls on plain inputs. The service test wires a substituted
 * mixer whose single input becomes the output target, a mock file system holding the sound file,
 * and a settings service. A second service on the same settings shows what persists, and raising
 * the mixer's change event shows how a lost target is reported. Only the export test writes to the
 * real temporary folder, which it removes in finally.
 */
using System.IO.Abstractions.TestingHelpers;
using System.IO.Compression;
using System.Text.Json.Nodes;
using Microsoft.Extensions.Logging.Abstractions;
using NSubstitute;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.WaveLink.AppLogic.Datatypes;
using Obvoto.WaveLink.AppLogic.Events;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput;
using Obvoto.WaveLink.AppLogic.Models.Soundboard;
using Obvoto.WaveLink.AppLogic.Services.AudioMixing;
using Obvoto.WaveLink.AppLogic.Services.Soundboard;
using Obvoto.WaveLink.AppLogic.Services.StreamDeck;
using Xunit;

namespace Obvoto.Tests.WaveLink;

// Random play shuffles each scope without repeats; a pad exports as a Stream Deck action file;
// imports, hotkeys and waveforms follow the soundboard's rules.
public class SoundboardTests
{
	[Fact]
	public void Pads_AreKeptAcrossStarts_AndATriggerTellsWhyNothingPlayed()
	{
		var files = new MockFileSystem();
		// The pad's friendly name is taken from this file name without its extension, as the
		// reload below asserts.
		files.AddFile("/sounds/air horn.mp3", new MockFileData([1, 2, 3]));
		using var settings = new SettingsService(files, "/appdata/settings.json", NullLogger<SettingsService>.Instance);
		var soundboardInput = Substitute.For<IAudioInputModel>();
		soundboardInput.InputId.Returns(AudioInputId.New("soundboard-input"));
		soundboardInput.Name.Returns("Soundboard");
		soundboardInput.AudioDeviceType.Returns(AudioDeviceType.WaveSoftwareInputDevice);
		var mixer = Substitute.For<IAudioMixer>();
		mixer.Inputs.Returns([soundboardInput]);
		var soundboard = new SoundboardService(settings, mixer, files, NullLogger<SoundboardService>.Instance);
		var blocked = new List<SoundboardTriggerBlockReason>();
		soundboard.TriggerBlocked += (_, e) => blocked.Add(e.Reason);
		var lost = 0;
		soundboard.OutputTargetLost += (_, _) => lost++;

		var id = soundboard.AddSound("/sounds/air horn.mp3");
		// No output target is set yet: the trigger still returns true, and the reason arrives
		// through TriggerBlocked.
		Assert.True(soundboard.TriggerSound(id.ToString()));
		soundboard.SetOutputTarget("soundboard-input");
		files.RemoveFile("/sounds/air horn.mp3");
		Assert.True(soundboard.TriggerSound(id.ToString()));
		// An unknown id returns false and adds no block reason, so the list ends with just two
		// reasons.
		Assert.False(soundboard.TriggerSound("not-a-sound"));
		// Random play returns null here and adds no block reason either.
		Assert.Null(soundboard.PlayRandomSound(categoryId: null));

		Assert.Equal([SoundboardTriggerBlockReason.NoOutputTarget, SoundboardTriggerBlockReason.FileMissing], blocked);
		// A second service on the same settings reads back both the pad and the output target.
		var reloaded = new SoundboardService(settings, mixer, files, NullLogger<SoundboardService>.Instance);
		Assert.Equal("air horn", Assert.Single(reloaded.GetSounds()).FriendlyName);
		Assert.Equal("soundboard-input", reloaded.GetCurrentOutputInputId());

		// The output input goes away: the loss is told once, however many mixer changes follow.
		mixer.Inputs.Returns([]);
		mixer.AudioMixChanged += Raise.Event<EventHandler<IAudioMixCollectionChangedEventArgs>>(mixer, Substitute.For<IAudioMixCollectionChangedEventArgs>());
		mixer.AudioMixChanged += Raise.Event<EventHandler<IAudioMixCollectionChangedEventArgs>>(mixer, Substitute.For<IAudioMixCollectionChangedEventArgs>());
		Assert.Equal(1, lost);
	}

	[Fact]
	public void Shuffle_PlaysEverySoundOnceBeforeRepeating()
	{
		// A fixed seed makes the order repeatable from run to run.
		var shuffle = new SoundboardShuffle(new Random(7));
		var sounds = Enumerable.Range(0, 5).Select(_ => Guid.NewGuid()).ToList();
		var scope = SoundboardShuffleScope.All;

		var firstRound = Enumerable.Range(0, 5).Select(_ => shuffle.Next(scope, sounds)!.Value).ToList();
		var nextPick = shuffle.Next(scope, sounds);

		// Sorting both sides compares them as sets: each of the five ids appears exactly once in
		// the first round.
		Assert.Equal(sounds.OrderBy(id => id), firstRound.OrderBy(id => id));
		// Across the round boundary the last sound does not come straight back.
		Assert.NotEqual(firstRound[^1], nextPick);
		// An empty list gives null rather than a pick.
		Assert.Null(shuffle.Next(scope, []));
	}

	[Fact]
	public void Shuffle_ScopesKeepTheirOwnRounds()
	{
		var shuffle = new SoundboardShuffle(new Random(1));
		var sounds = new List<Guid> { Guid.NewGuid(), Guid.NewGuid() };
		var category = SoundboardShuffleScope.Category(Guid.NewGuid());

		// With two sounds, the second pick in the All scope is the one not yet played.
		var first = shuffle.Next(SoundboardShuffleScope.All, sounds);
		var other = shuffle.Next(SoundboardShuffleScope.All, sounds);
		// The category scope starts its own round, so it plays both sounds again even though All
		// has already used them.
		var inCategory = new[] { shuffle.Next(category, sounds), shuffle.Next(category, sounds) };

		Assert.NotEqual(first, other);
		Assert.Equal(sounds.OrderBy(id => id), inCategory.Select(id => id!.Value).OrderBy(id => id));
	}

	[Fact]
	public void Import_RejectsOtherTypesBeforeSize()
	{
		// The extension check ignores case, and a file of exactly MaxFileBytes is still accepted.
		Assert.Equal(SoundImportRejection.None, SoundImportRules.Check("pop.MP3", SoundImportRules.MaxFileBytes));
		Assert.Equal(SoundImportRejection.TooLarge, SoundImportRules.Check("pop.wav", SoundImportRules.MaxFileBytes + 1));
		// Only the last extension counts: ".txt" is rejected as NotAudio even at ten times the
		// size limit, so the type is checked before the size.
		Assert.Equal(SoundImportRejection.NotAudio, SoundImportRules.Check("pop.mp3.txt", 10 * SoundImportRules.MaxFileBytes));
	}

	[Fact]
	public void Hotkeys_WarnAboutSystemChordsBareKeysAndEarlierOwners()
	{
		Assert.Equal(HotkeyWarningKind.Reserved, SystemHotkeyAdvisor.Inspect(new HotkeyBinding { Key = 115, Alt = true })!.Kind);
		Assert.Equal(HotkeyWarningKind.Reserved, SystemHotkeyAdvisor.Inspect(new HotkeyBinding { Key = 44, Ctrl = true })!.Kind);
		// A chord matching a known system shortcut names it through UsageId; the same key with
		// Shift added matches nothing, so the result is null.
		Assert.Equal("Copy", SystemHotkeyAdvisor.Inspect(new HotkeyBinding { Key = 67, Ctrl = true })!.UsageId);
		Assert.Null(SystemHotkeyAdvisor.Inspect(new HotkeyBinding { Key = 67, Ctrl = true, Shift = true }));
		// A key without any modifier is flagged MissingModifier.
		Assert.Equal(HotkeyWarningKind.MissingModifier, SystemHotkeyAdvisor.Inspect(new HotkeyBinding { Key = 0x41 })!.Kind);

		var bindings = new[] { new HotkeyBinding(), new HotkeyBinding { Key = 0x41, Ctrl = true, Alt = true }, new HotkeyBinding(), new HotkeyBinding { Key = 0x41, Ctrl = true, Alt = true } };
		// Pad 3 repeats pad 1's binding, so the earlier owner's index, 1, comes back.
		Assert.Equal(1, SystemHotkeyAdvisor.FindConflictingPadIndex(bindings, 3));
		// Pad 2 is an empty binding, like pad 0, yet the result is -1: empty bindings are not
		// reported as conflicts.
		Assert.Equal(-1, SystemHotkeyAdvisor.FindConflictingPadIndex(bindings, 2));
	}

	[Fact]
	public void Waveform_KeepsEachBucketsPeakNormalizedToTheLoudest_FromTheDecodedSamples()
	{
		short[] samples = [100, -8000, 50, 16000, -200, 300, 0, -4000];

		// Eight samples in four buckets form pairs; their peaks of 8000, 16000, 300 and 4000,
		// divided by the loudest, 16000, give the expected values.
		var peaks = WaveformPeaks.FromPcm16(samples, bucketCount: 4);

		Assert.Equal([0.5f, 1f, 0.01875f, 0.25f], peaks);
		// Without samples, every bucket's value is 0.
		Assert.All(WaveformPeaks.FromPcm16([], bucketCount: 3), peak => Assert.Equal(0f, peak));

		// The decoded WAV's samples are found past any other chunk (an odd one carries a pad byte), cut to what is there.
		byte[] wav = [.. "RIFF"u8, 0, 0, 0, 0, .. "WAVE"u8, .. "LIST"u8, 3, 0, 0, 0, 1, 2, 3, 0, .. "data"u8, 0xE8, 3, 0, 0, 0x00, 0x80, 0x10, 0x00];
		// The RIFF header takes 12 bytes. The LIST chunk's 8-byte header and 3 data bytes are
		// followed by one pad byte, so "data" starts at 24 and its samples at 32. Its declared
		// size, 1000, exceeds the 4 bytes present, so the length is cut to 4.
		Assert.True(WaveformPeaks.TryFindDataChunk(wav, out var start, out var length));
		Assert.Equal((32, 4), (start, length));
		// Samples are little-endian 16-bit values: 0x00 0x80 is -32768 and 0x10 0x00 is 16.
		Assert.Equal([-32768, 16], WaveformPeaks.ToPcm16(wav.AsSpan(start, length)));
		// Cut to 30 bytes, the data chunk's 8-byte header, which ends at 32, is incomplete, so no
		// chunk is found.
		Assert.False(WaveformPeaks.TryFindDataChunk(wav.AsSpan(0, 30), out _, out _));
	}

	[Fact]
	public void StreamDeckExport_WritesTheActionAtTheFirstKey()
	{
		// A unique folder under the temp path keeps runs apart; finally removes it even when an
		// assertion fails.
		var directory = Path.Combine(Path.GetTempPath(), "wavelink-tests-" + Guid.NewGuid());
		try
		{
			var action = new StreamDeckActionDefinition
			{
				ActionUuid = "com.example.wavelink.sound",
				PluginUuid = "com.example.wavelink",
				PluginName = "Wave Link",
				ActionName = "Play Sound",
				Settings = new Dictionary<string, string> { ["soundId"] = "42" },
			};

			var path = new StreamDeckActionFileWriter().Write(action, directory, "Air/horn");

			// The slash in the given name is dropped from the file name.
			Assert.Equal(Path.Combine(directory, "Airhorn.streamDeckAction"), path);
			using var archive = ZipFile.OpenRead(path);
			// Entries are found by their content: the page is the one JSON entry whose first
			// controller has an Actions object.
			var page = archive.Entries.Select(entry => JsonNode.Parse(new StreamReader(entry.Open()).ReadToEnd())!)
				.Single(node => node["Controllers"]?[0]?["Actions"] is JsonObject);
			// The first key is addressed as "0,0" in the Actions object.
			var key = page["Controllers"]![0]!["Actions"]!["0,0"]!;
			Assert.Equal("com.example.wavelink.sound", (string?)key["UUID"]);
			Assert.Equal("42", (string?)key["Settings"]!["soundId"]);
			// package.json lists the action's plugin UUID first under RequiredPlugins.
			Assert.Equal("com.example.wavelink", (string?)JsonNode.Parse(new StreamReader(archive.GetEntry("package.json")!.Open()).ReadToEnd())!["RequiredPlugins"]![0]);
		}
		finally
		{
			if (Directory.Exists(directory))
			{
				Directory.Delete(directory, recursive: true);
			}
		}
	}
}
