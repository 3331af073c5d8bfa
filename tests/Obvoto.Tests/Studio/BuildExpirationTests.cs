/*
 * Each test builds a coordinator over a BuildExpirationService that holds a fixed expiry against
 * two clocks. Local time comes from the FakeTimeProvider, and server time from the Date header of
 * a stub HttpMessageHandler. The handler counts requests, which shows whether enforcement asked
 * the server at all. Dispatcher work runs inline, and whether EnforceAsync calls its callback
 * shows whether the running app was told to close.
 */
using System.Net;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging.Abstractions;
using Microsoft.Extensions.Time.Testing;
using Microsoft.UI.Dispatching;
using NSubstitute;
using Obvoto.BaseClasses.Core.Update;
using Obvoto.BaseClasses.Core.Wrapper;
using Obvoto.BaseClasses.WinUI;
using Obvoto.BaseClasses.WinUI.Ui;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.Studio.Services;
using Obvoto.Studio.Ui.Dialogs;
using Obvoto.Studio.ViewModels;
using Xunit;

namespace Obvoto.Tests.Studio;

// Studio's start (App.OnInitializeAsync) first enforces a time-limited build's expiry: an expired build shows the
// expiry dialog and exits before anything starts; a running build is locked once the update server's Date header passes
// the expiry, and setting the local clock back doesn't lift it. The expiry date stands for the build's metadata; the
// update server answers through a stub handler, the dialog service and the dispatcher are substituted.
public class BuildExpirationTests
{
	private static readonly DateTimeOffset Expiry = new(2026, 6, 1, 0, 0, 0, TimeSpan.Zero);
	private readonly FakeTimeProvider _clock = new();
	private readonly IDialogService _dialogs = Substitute.For<IDialogService>();
	private readonly IEnvironmentWrapper _environment = Substitute.For<IEnvironmentWrapper>();
	private readonly IApplicationBase _app = Substitute.For<IApplicationBase>();
	/// <summary>
	/// Incremented with Interlocked inside Server; zero means the server was never asked.
	/// </summary>
	private int _serverRequests;
	private BuildExpirationService? _expiration;

	private BuildExpirationLockCoordinator Coordinator(DateTimeOffset serverNow)
	{
		var updates = Substitute.For<IUpdateUrlProvider>();
		updates.UpdateUri.Returns(new Uri("http://127.0.0.1/studio/update.json"));
		var server = new HttpDateHeaderServerTimeProvider(new HttpClient(new Server(this, serverNow)), updates, NullLogger<HttpDateHeaderServerTimeProvider>.Instance);
		_expiration = new BuildExpirationService(Expiry, server, _clock, NullLogger<BuildExpirationService>.Instance);
		var dispatcher = Substitute.For<IDispatcherQueueWrapper>();
		// Runs each queued function at once and returns its task, so awaiting the coordinator also
		// covers the dispatched work.
		dispatcher.EnqueueAsync(Arg.Any<Func<Task>>(), Arg.Any<DispatcherQueuePriority>()).Returns(call => call.Arg<Func<Task>>()());
		// The app's service provider holds only a substituted IDeviceSessionRegistry.
		_app.Services.Returns(new ServiceCollection().AddSingleton(Substitute.For<IDeviceSessionRegistry>()).BuildServiceProvider());
		return new BuildExpirationLockCoordinator(_expiration, _dialogs, _environment, _app, dispatcher, NullLogger<BuildExpirationLockCoordinator>.Instance);
	}

	[Fact]
	public async Task AnExpiredBuild_ShowsTheDialogAndExits_BeforeAnythingStarts()
	{
		// Local time is already past the expiry, and the zero server requests asserted below show
		// the start-up check decides from it alone.
		_clock.SetUtcNow(Expiry.AddMinutes(1));
		var closed = false;

		await Coordinator(Expiry).EnforceAsync(() => closed = true);

		// Before start-up the dialog has no owner window and is modal.
		await _dialogs.Received(1).ShowDialogWindowAsync<BetaExpiredContentDialog>(null!, null, DialogWindowBehaviors.Modal);
		_environment.Received(1).Exit(1791);
		// The close callback stays unused, because the process exits instead.
		Assert.Equal((0, false), (_serverRequests, closed));
	}

	[Fact]
	public async Task TheServersLaterClock_LocksARunningBuild_AndTheLocalClockCantLiftIt()
	{
		// The local clock is a day early and the server an hour late, so only the server's Date
		// header can trigger the lock.
		_clock.SetUtcNow(Expiry.AddDays(-1));
		var closed = new TaskCompletionSource();
		using var coordinator = Coordinator(Expiry.AddHours(1));

		await coordinator.EnforceAsync(() => closed.SetResult());
		// The lock may land after EnforceAsync returns, so the test waits up to ten seconds for
		// the close callback.
		await closed.Task.WaitAsync(TimeSpan.FromSeconds(10));

		await _dialogs.Received(1).ShowDialogWindowAsync<BetaExpiredContentDialog>(_app.MainWindow!, null, Arg.Any<DialogWindowBehaviors>());
		_environment.DidNotReceive().Exit(Arg.Any<int>());
		// The fake local clock still sits before the expiry, yet this returns true, so what the
		// server reported outlasts the local clock.
		Assert.True(_expiration!.CheckAndRecord());
	}

	private sealed class Server(BuildExpirationTests test, DateTimeOffset now) : HttpMessageHandler
	{
		protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
		{
			Interlocked.Increment(ref test._serverRequests);
			var response = new HttpResponseMessage(HttpStatusCode.OK);
			// Every response carries the same fixed server time in its Date header, whatever was
			// requested.
			response.Headers.Date = now;
			return Task.FromResult(response);
		}
	}
}
