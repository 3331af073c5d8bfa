using Microsoft.Extensions.Time.Testing;
using Obvoto.WaveLink.AppLogic.Datatypes;
using Obvoto.WaveLink.AppLogic.Services.Mocks.MeterPatterns;
using Xunit;

namespace Obvoto.Tests.WaveLink;

// W24: presentation mode drives every fake meter from its pattern; levels stay in range and a
// muted channel is silent.
public class PresentationMeterTests
{
	[Theory]
	[InlineData(PresentationMeterPattern.Random)]
	[InlineData(PresentationMeterPattern.Speech)]
	[InlineData(PresentationMeterPattern.Music)]
	[InlineData(PresentationMeterPattern.Periodic)]
	public void Patterns_StayBetweenSilenceAndFullScaleAndMoveTheMeter(PresentationMeterPattern pattern)
	{
		var clock = new FakeTimeProvider();
		var generator = MeterPatternGenerators.Create(pattern, new MeterPatternContext(new Random(3), clock, IsHardwareInput: true));
		var level = AudioLevel.Zero;
		var seen = new List<AudioLevel>();

		for (var i = 0; i < 400; i++)
		{
			clock.Advance(TimeSpan.FromMilliseconds(33));
			level = generator.Next(level, isMuted: false);
			seen.Add(level);
		}

		Assert.All(seen, sample => Assert.InRange(sample.Left, 0f, 1f));
		Assert.All(seen, sample => Assert.InRange(sample.Right, 0f, 1f));
		Assert.Contains(seen, sample => sample.Left > 0.05f);
		Assert.Equal(AudioLevel.Zero, generator.Next(level, isMuted: true));
	}

	[Fact]
	public void NonePattern_FadesToSilenceAndNamesParseIgnoringCase()
	{
		var generator = MeterPatternGenerators.Create(PresentationMeterPattern.None, new MeterPatternContext(new Random(1), new FakeTimeProvider(), false));
		var level = new AudioLevel(1f, 1f);
		for (var i = 0; i < 200; i++)
		{
			level = generator.Next(level, isMuted: false);
		}

		Assert.True(level.Left < 0.01f && level.Right < 0.01f);
		Assert.True(MeterPatternGenerators.TryParse("music", out var parsed));
		Assert.Equal(PresentationMeterPattern.Music, parsed);
		Assert.False(MeterPatternGenerators.TryParse("42", out _));
	}
}
