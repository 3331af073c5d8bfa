/*
 * Tests PresentationMode and MeterPatternGenerators. PresentationMode gets a substituted mixer
 * whose InputMixes lists routes from inputs to a mix. Each generator produces the next meter level
 * from the previous one. Settings are kept on a MockFileSystem, so a second PresentationMode built
 * on the same SettingsService shows what survives a restart. Seeded Random instances and
 * FakeTimeProvider make the pattern output repeatable.
 */
using System.IO.Abstractions.TestingHelpers;
using Microsoft.Extensions.Logging.Abstractions;
using Microsoft.Extensions.Time.Testing;
using NSubstitute;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.WaveLink.AppLogic.Datatypes;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInputMix;
using Obvoto.WaveLink.AppLogic.Services.AudioMixing;
using Obvoto.WaveLink.AppLogic.Services.Mocks;
using Obvoto.WaveLink.AppLogic.Services.Mocks.MeterPatterns;
using Xunit;

namespace Obvoto.Tests.WaveLink;

// Presentation mode, switched through its setting, drives every fake meter from its pattern; levels stay
// in range, a muted channel is silent, and a mix shows the loudest channel routed into it.
public class PresentationMeterTests
{
	[Fact]
	public void PresentationMode_SimulatesMetersOnlyWhileOn_AndAMixShowsItsLoudestRoutedChannel()
	{
		using var settings = new SettingsService(new MockFileSystem(), "/appdata/settings.json", NullLogger<SettingsService>.Instance);
		var mixer = Substitute.For<IAudioMixer>();
		// Ids are made once: each AudioInputId.New/AudioMixId.New is a new identity.
		var stream = AudioMixId.New("stream");
		AudioInputId mic = AudioInputId.New("mic"), game = AudioInputId.New("game"), music = AudioInputId.New("music");
		// mic is live at half volume, game is muted and music is inactive, so only mic can
		// contribute to the stream level.
		IAudioInputMixModel[] routes = [Route(mic, stream, volume: 0.5f), Route(game, stream, volume: 1f, isMuted: true), Route(music, stream, volume: 1f, isActive: false)];
		mixer.InputMixes.Returns(routes);
		using var mode = new PresentationMode(new Lazy<IAudioMixer>(mixer), settings, new FakeTimeProvider(), new Random(2));
		Assert.False(mode.SimulatesLevelMeters);

		mode.SetIsInPresentationMode(true);
		mode.SetMeterPattern("mic", PresentationMeterPattern.Music);
		foreach (var input in new[] { mic, game, music })
		{
			// Every input reports the same level, so what the mix shows depends only on each
			// route's volume, mute and active flags.
			mode.ReportLevel(input, new AudioLevel(0.8f, 0.6f));
		}

		Assert.True(mode.SimulatesLevelMeters);
		// 0.8 and 0.6 scaled by mic's 0.5 give 0.4 and 0.3. Counting the muted or the inactive
		// route at full volume would have given 0.8 and 0.6.
		Assert.Equal(new AudioLevel(0.4f, 0.3f), mode.GetAudioLevel(stream));
		// A new instance on the same settings starts in presentation mode with mic's Music
		// pattern, so both values are stored in settings.
		using var afterRestart = new PresentationMode(new Lazy<IAudioMixer>(mixer), settings, new FakeTimeProvider(), new Random(2));
		Assert.True(afterRestart.IsInPresentationMode);
		Assert.Equal(PresentationMeterPattern.Music, afterRestart.MeterPatternAssignments["mic"]);
	}

	/// <summary>
	/// Builds a substituted route that is active and unmuted unless told otherwise.
	/// </summary>
	private static IAudioInputMixModel Route(AudioInputId input, AudioMixId mix, float volume, bool isMuted = false, bool isActive = true)
	{
		var route = Substitute.For<IAudioInputMixModel>();
		route.AudioInputId.Returns(input);
		route.AudioMixId.Returns(mix);
		route.Volume.Returns(volume);
		route.IsMuted.Returns(isMuted);
		route.IsActive.Returns(isActive);
		return route;
	}

	[Theory]
	[InlineData(PresentationMeterPattern.Random)]
	[InlineData(PresentationMeterPattern.Speech)]
	[InlineData(PresentationMeterPattern.Music)]
	[InlineData(PresentationMeterPattern.Periodic)]
	public void Patterns_StayBetweenSilenceAndFullScaleAndMoveTheMeter(PresentationMeterPattern pattern)
	{
		var clock = new FakeTimeProvider();
		// This test uses a hardware input; the None-pattern test passes false instead.
		var generator = MeterPatternGenerators.Create(pattern, new MeterPatternContext(new Random(3), clock, IsHardwareInput: true));
		var level = AudioLevel.Zero;
		var seen = new List<AudioLevel>();

		// 400 steps of 33 ms advance the fake clock by 13.2 seconds.
		for (var i = 0; i < 400; i++)
		{
			clock.Advance(TimeSpan.FromMilliseconds(33));
			level = generator.Next(level, isMuted: false);
			seen.Add(level);
		}

		Assert.All(seen, sample => Assert.InRange(sample.Left, 0f, 1f));
		Assert.All(seen, sample => Assert.InRange(sample.Right, 0f, 1f));
		// At least one sample above 0.05 shows the pattern actually moves the meter rather than
		// sitting at silence.
		Assert.Contains(seen, sample => sample.Left > 0.05f);
		// When muted, the next level is zero at once, whatever the previous level was.
		Assert.Equal(AudioLevel.Zero, generator.Next(level, isMuted: true));
	}

	[Fact]
	public void NonePattern_FadesToSilenceAndNamesParseIgnoringCase()
	{
		var generator = MeterPatternGenerators.Create(PresentationMeterPattern.None, new MeterPatternContext(new Random(1), new FakeTimeProvider(), false));
		// Starting at full scale on both channels, the None pattern must fade down on its own.
		var level = new AudioLevel(1f, 1f);
		for (var i = 0; i < 200; i++)
		{
			level = generator.Next(level, isMuted: false);
		}

		// After 200 steps from 1.0, both channels must be below 0.01.
		Assert.True(level.Left < 0.01f && level.Right < 0.01f);
		Assert.True(MeterPatternGenerators.TryParse("music", out var parsed));
		Assert.Equal(PresentationMeterPattern.Music, parsed);
		// A numeric string is rejected; only pattern names parse.
		Assert.False(MeterPatternGenerators.TryParse("42", out _));
	}
}
