using System.IO.Abstractions.TestingHelpers;
using System.Net;
using Microsoft.Extensions.Logging.Abstractions;
using Microsoft.UI.Dispatching;
using NSubstitute;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.Core.Update;
using Obvoto.BaseClasses.WinUI;
using Obvoto.BaseClasses.WinUI.Ui;
using Obvoto.BaseClasses.WinUI.Update;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Xunit;

namespace Obvoto.Tests.WaveLink;

// Once Wave Link's main window is up it checks for an update (UpdateCheckType.Startup) through the frame's
// UpdateViewModel: a newer version asks for the offer dialog and puts the dot on the settings entry; an up-to-date or
// unreadable feed shows nothing at launch.
public class UpdateCheckAtLaunchTests
{
	[Fact]
	public async Task LaunchCheck_OffersANewerVersion_AndStaysQuietOtherwise()
	{
		var feed = new Feed();
		using var settings = new SettingsService(new MockFileSystem(), "/appdata/settings.json", NullLogger<SettingsService>.Instance);
		var dialogs = Substitute.For<IDialogService>();
		var update = Create(feed, settings, dialogs);
		var offers = 0;
		update.IsAvailableDialogRequested += (_, _) => offers++;

		feed.Body = """{"version":"3.0.0"}""";
		await update.CheckForUpdateAsync(UpdateCheckType.Startup);
		feed.Body = "<html>";
		await update.CheckForUpdateAsync(UpdateCheckType.Startup);
		Assert.Equal((0, false, UpdateCheckOutcome.Error), (offers, update.IsBlueDotVisible, update.CheckOutcome));

		feed.Body = """{"version":"3.1.0","downloadUrl":"http://updates.test/wavelink.msix"}""";
		await update.CheckForUpdateAsync(UpdateCheckType.Startup);
		Assert.Equal((1, true, new Version(3, 1, 0)), (offers, update.IsBlueDotVisible, update.NewVersion));
		Assert.Empty(dialogs.ReceivedCalls());
	}

	// UpdateViewModel and UpdateManager as the frame registers them, the manager reading the feed from the handler.
	internal static UpdateViewModel Create(HttpMessageHandler feed, ISettingsService settings, IDialogService dialogs)
	{
		var urls = Substitute.For<IUpdateUrlProvider>();
		urls.UpdateUri.Returns(new Uri("http://updates.test/wavelink/stable/update.json"));
		var manager = new UpdateManager(urls, settings, NullLogger<UpdateManager>.Instance, new HttpClient(feed), new Version(3, 0, 0));
		var dispatcher = Substitute.For<IDispatcherQueueWrapper>();
		dispatcher.EnqueueAsync(Arg.Any<Func<Task>>(), Arg.Any<DispatcherQueuePriority>()).Returns(call => call.Arg<Func<Task>>()());
		dispatcher.TryEnqueue(Arg.Any<DispatcherQueueHandler>()).Returns(call =>
		{
			call.Arg<DispatcherQueueHandler>()();
			return true;
		});
		return new UpdateViewModel(manager, settings, Substitute.For<IApplicationConfiguration>(), Substitute.For<IApplicationBase>(),
			dialogs, dispatcher, NullLogger<UpdateViewModel>.Instance);
	}

	internal sealed class Feed : HttpMessageHandler
	{
		public string Body { get; set; } = "";

		protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
			=> Task.FromResult(new HttpResponseMessage(HttpStatusCode.OK) { Content = new StringContent(Body) });
	}
}
