/*
 * Drives the licence check through a StudioMarketplace host: its Respond hook answers the gateway,
 * RequestedPaths logs the paths asked, SignInAsync opens a member session, and Time is a clock the
 * test advances by hand. Tests either call RefreshAsync or await NextRequestAsync and
 * NextTimerAsync for lookups the code starts by itself. They then check the entitlement state, the
 * last outcome LicenseEntitlementSource recorded and the requests made.
 */
using System.Net;
using Obvoto.BaseClasses.Core.Entitlements;
using Obvoto.Studio.Common.Services.Entitlements;
using Xunit;

namespace Obvoto.Tests.Shared;

// The licence check as Studio registers it, asking the marketplace (a stub handler) whether the member owns the
// virtual prompter. It stays in force: no test makes a key, and no answer here grants the feature.
public class EntitlementTests
{
    private const string Feature = FeatureIds.VirtualPrompter;
    /// <summary>
    /// xUnit makes a new instance per test, so each test starts with its own host, with no session
    /// and an empty request log.
    /// </summary>
    private readonly StudioMarketplace _app = new();

    [Fact]
    public async Task NoSession_AndNotOwned_AreFree()
    {
        var entitlements = _app.Get<IFeatureEntitlementService>();
        var status = _app.Get<LicenseEntitlementSource>();
        await entitlements.RefreshAsync(CancellationToken.None);
        Assert.Equal(EntitlementState.Free, entitlements.GetState(Feature));
        Assert.Equal(LicenseCheckOutcome.NoSession, status.GetLastOutcome(Feature));
        // Without a session the check records NoSession and asks the marketplace nothing.
        Assert.Empty(_app.RequestedPaths);

        await _app.SignInAsync();
        await entitlements.RefreshAsync(CancellationToken.None);

        Assert.Equal(EntitlementState.Free, entitlements.GetState(Feature));
        Assert.Equal(LicenseCheckOutcome.NotOwned, status.GetLastOutcome(Feature));
        // Once signed in, the check asks for the feature's item, and the host's default answer
        // leaves it NotOwned.
        Assert.Contains("/gateway/items/7b1f0d2e-3c4a-4e5b-9d6c-1a2b3c4d5e01", _app.RequestedPaths);
    }

    /// <summary>
    /// A 401 or 403 counts as no session; an OK body whose subscription is canceled, or that has
    /// none, counts as not owned.
    /// </summary>
    [Theory]
    [InlineData(HttpStatusCode.Unauthorized, "", LicenseCheckOutcome.NoSession)]
    [InlineData(HttpStatusCode.Forbidden, "", LicenseCheckOutcome.NoSession)]
    [InlineData(HttpStatusCode.OK, """{"plan":"monthly","subscription":{"status":"canceled"}}""", LicenseCheckOutcome.NotOwned)]
    [InlineData(HttpStatusCode.OK, """{"plan":"monthly"}""", LicenseCheckOutcome.NotOwned)]
    public async Task RejectedSessionOrLapsedSubscription_IsFree(HttpStatusCode status, string body, LicenseCheckOutcome outcome)
    {
        _app.Respond = _ => new HttpResponseMessage(status) { Content = new StringContent(body) };
        await _app.SignInAsync();
        var entitlements = _app.Get<IFeatureEntitlementService>();

        await entitlements.RefreshAsync(CancellationToken.None);

        Assert.Equal(EntitlementState.Free, entitlements.GetState(Feature));
        Assert.Equal(outcome, _app.Get<LicenseEntitlementSource>().GetLastOutcome(Feature));
    }

    [Fact]
    public async Task FailedLookup_IsFreeAndRetriedAfter30SecondsThen2Minutes_UntilALookupAnswers()
    {
        _app.Respond = _ => new HttpResponseMessage(HttpStatusCode.InternalServerError);
        await _app.SignInAsync();
        var entitlements = _app.Get<IFeatureEntitlementService>();
        var answered = new TaskCompletionSource();
        entitlements.StateChanged += (_, _) =>
        {
            if (_app.Get<LicenseEntitlementSource>().GetLastOutcome(Feature) == LicenseCheckOutcome.NotOwned)
            {
                answered.TrySetResult();
            }
        };
        // Sign-in starts a lookup on its own; the test awaits that request and the retry timer its
        // failure sets.
        await _app.NextRequestAsync();
        await _app.Time.NextTimerAsync();
        Assert.Equal(EntitlementState.Free, entitlements.GetState(Feature));
        Assert.Equal(LicenseCheckOutcome.Failed, _app.Get<LicenseEntitlementSource>().GetLastOutcome(Feature));

        // At 29 seconds only the first request is logged; the 30th second fires the retry.
        _app.Time.Advance(TimeSpan.FromSeconds(29));
        Assert.Single(_app.RequestedPaths);
        _app.Time.Advance(TimeSpan.FromSeconds(1));
        await _app.NextRequestAsync();
        await _app.Time.NextTimerAsync();

        // The second failure waits two minutes; the 404 given then is read as NotOwned, which
        // completes answered.
        _app.Respond = _ => new HttpResponseMessage(HttpStatusCode.NotFound);
        _app.Time.Advance(TimeSpan.FromMinutes(2));
        await answered.Task.WaitAsync(TimeSpan.FromSeconds(10));
        await entitlements.RefreshAsync(CancellationToken.None);

        Assert.Equal(EntitlementState.Free, entitlements.GetState(Feature));
        // An answered lookup leaves no retry timer set.
        Assert.Equal(0, _app.Time.TimerSet.CurrentCount);
    }

    [Fact]
    public async Task Scheduler_ChecksAgainADayAfterItStarts()
    {
        await _app.SignInAsync();
        var scheduler = _app.Get<EntitlementRefreshScheduler>();
        await _app.NextRequestAsync();

        // After Start the test waits for the scheduler's timer; advancing 24 hours then makes it
        // request again.
        scheduler.Start();
        await _app.Time.NextTimerAsync();
        _app.Time.Advance(TimeSpan.FromHours(24));

        await _app.NextRequestAsync();
    }
}
