/*
 * Saves through a real SettingsService over an in-memory file and drives time with a
 * FakeTimeProvider. Opening a fresh SettingsService on the same file reads what was actually
 * written. Disposing the totals and building a second instance over the same setting stands in for
 * a restart.
 */
using System.IO.Abstractions.TestingHelpers;
using Microsoft.Extensions.Logging.Abstractions;
using Microsoft.Extensions.Time.Testing;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.Studio.Common.Services.Tracking;
using Xunit;

namespace Obvoto.Tests.Studio;

// The usage counters' totals are saved five seconds after the last change, survive a restart,
// and a summary takes them, resets them and saves at once, so a restart cannot send them twice.
public class PersistentUsageTotalsTests
{
	/// <summary>
	/// Until the first save, the stored default has null Totals, which is what the early check
	/// expects.
	/// </summary>
	private static readonly Setting<UsageTotalsData<Counts>> Totals = new("UsageSummary", "TestTotals", new UsageTotalsData<Counts>());

	[Fact]
	public void Totals_SurviveARestart_AndASummaryResetsThem()
	{
		var fileSystem = new MockFileSystem();
		var clock = new FakeTimeProvider(new DateTimeOffset(2026, 3, 1, 8, 0, 0, TimeSpan.Zero));
		using (var settings = Open(fileSystem))
		using (var totals = new PersistentUsageTotals<Counts>(settings, Totals, new Counts(0), clock))
		{
			totals.Update(counts => counts with { Recordings = counts.Recordings + 1 });
			// Timeline: change at 0 s, change at 4 s, check at 8 s (nothing saved), save due at 9
			// s, which is 5 s after the last change.
			clock.Advance(TimeSpan.FromSeconds(4));
			totals.Update(counts => counts with { Recordings = counts.Recordings + 1 });
			clock.Advance(TimeSpan.FromSeconds(4));
			Assert.Null(Open(fileSystem).Get(Totals).Totals);

			clock.Advance(TimeSpan.FromSeconds(1));
			Assert.Equal(2, Open(fileSystem).Get(Totals).Totals!.Recordings);
		}

		clock.Advance(TimeSpan.FromHours(2));
		using (var settings = Open(fileSystem))
		using (var totals = new PersistentUsageTotals<Counts>(settings, Totals, new Counts(0), clock))
		{
			Assert.Equal(2, totals.Totals.Recordings);
			var summary = totals.TryTakeAndReset((counts, period) => $"{counts.Recordings} in {period.TotalSeconds}s");
			// 7209 s is the 9 s of the first run plus the 7200 s between runs, counted from the
			// clock's start, when the first change was made.
			Assert.Equal("2 in 7209s", summary);
			// After the reset the totals are empty, so there is nothing to summarize and null
			// comes back.
			Assert.Null(totals.TryTakeAndReset((counts, period) => "empty"));
		}

		using var reloaded = Open(fileSystem);
		// The reset was saved at once: the file holds zero counts rather than null.
		Assert.Equal(0, reloaded.Get(Totals).Totals!.Recordings);
	}

	private static SettingsService Open(MockFileSystem fileSystem) => new(fileSystem, "/appdata/settings.json", NullLogger<SettingsService>.Instance);

	public sealed record Counts(int Recordings) : IUsageTotals
	{
		/// <summary>
		/// Tells TryTakeAndReset whether there is anything to report.
		/// </summary>
		public bool IsEmpty => Recordings == 0;
	}
}
