using Microsoft.Extensions.Logging.Abstractions;
using Microsoft.Extensions.Time.Testing;
using Obvoto.WaveLink.AppLogic.Services.Configuration;
using Xunit;

namespace Obvoto.Tests.WaveLink;

// W15: changes to the saved state are debounced into one save; a steady stream of changes still
// saves within two seconds, and nothing is saved before Start or after Stop.
public class ConfigurationSaveSchedulerTests
{
	[Fact]
	public void ChangesInABurst_GiveOneSave()
	{
		var (scheduler, source, clock, saves) = Create();
		scheduler.Start();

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
		source.Change();
		clock.Advance(TimeSpan.FromSeconds(1));
		Assert.Equal(0, saves());

		scheduler.Start();
		for (var i = 0; i < 5; i++)
		{
			source.Change();
			clock.Advance(TimeSpan.FromMilliseconds(400));
		}

		Assert.Equal(1, saves());

		scheduler.Stop();
		source.Change();
		clock.Advance(TimeSpan.FromSeconds(10));
		Assert.Equal(1, saves());
	}

	private static (ConfigurationSaveScheduler Scheduler, ChangeSource Source, FakeTimeProvider Clock, Func<int> Saves) Create()
	{
		var clock = new FakeTimeProvider();
		var source = new ChangeSource();
		var scheduler = new ConfigurationSaveScheduler([source], clock, NullLogger<ConfigurationSaveScheduler>.Instance);
		var saves = 0;
		scheduler.SaveDue += (_, _) => saves++;
		return (scheduler, source, clock, () => saves);
	}

	private sealed class ChangeSource : IConfigurationChangeSource
	{
		public event EventHandler? PersistedStateChanged;

		public void Change() => PersistedStateChanged?.Invoke(this, EventArgs.Empty);
	}
}
