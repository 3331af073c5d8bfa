/*
 * Each test counts SendSummary calls on a CountingSource while a FakeTimeProvider stands in for
 * the clock, so advancing it fires the scheduler's timer without real waiting.
 */
using Microsoft.Extensions.Logging.Abstractions;
using Microsoft.Extensions.Time.Testing;
using NSubstitute;
using Obvoto.Studio.Common.Services;
using Obvoto.Studio.Common.Services.Tracking;
using Xunit;

namespace Obvoto.Tests.Studio;

// Usage summaries go out when the scheduler starts, then every 24 hours, and once more when the
// app shuts down; a source that fails does not keep the others from sending.
public class UsageSummarySchedulerTests
{
	[Fact]
	public async Task Summaries_AreSentAtStart_EveryDay_AndAtShutdown()
	{
		var clock = new FakeTimeProvider();
		var source = new CountingSource();
		var scheduler = new UsageSummaryScheduler([source], Substitute.For<IEventTrackerService>(), clock, NullLogger<UsageSummaryScheduler>.Instance);

		scheduler.Start();
		// Starting a second time sends nothing more.
		scheduler.Start();
		Assert.Equal(1, source.Sent);

		clock.Advance(TimeSpan.FromHours(23));
		Assert.Equal(1, source.Sent);
		clock.Advance(TimeSpan.FromHours(1));
		// The daily send may finish off the test thread, so the test polls for it.
		await WaitUntil(() => source.Sent == 2);

		scheduler.SendFinalSummaries();
		Assert.Equal(3, source.Sent);
		// After the final summaries, two further intervals send nothing. The delay gives any timer
		// work that would still run time to do so.
		clock.Advance(UsageSummaryScheduler.Interval * 2);
		await Task.Delay(50);
		Assert.Equal(3, source.Sent);
	}

	[Fact]
	public void AFailingSource_DoesNotStopTheOthers()
	{
		var tracker = Substitute.For<IEventTrackerService>();
		var failing = Substitute.For<IUsageSummarySource>();
		failing.When(source => source.SendSummary(tracker)).Do(_ => throw new InvalidOperationException("native tracker gone"));
		var counting = new CountingSource();
		var scheduler = new UsageSummaryScheduler([failing, counting], tracker, new FakeTimeProvider(), NullLogger<UsageSummaryScheduler>.Instance);

		scheduler.SendFinalSummaries();

		Assert.Equal(1, counting.Sent);
	}

	private static async Task WaitUntil(Func<bool> condition)
	{
		// Polls up to 200 times at 10 ms, about two seconds, then asserts, so a timeout fails the
		// test.
		for (var i = 0; i < 200 && !condition(); i++)
		{
			await Task.Delay(10);
		}

		Assert.True(condition());
	}

	private sealed class CountingSource : IUsageSummarySource
	{
		public int Sent { get; private set; }

		public void SendSummary(IEventTrackerService eventTracker) => Sent++;
	}
}
