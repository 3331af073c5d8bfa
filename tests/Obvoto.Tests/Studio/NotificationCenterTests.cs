/*
 * A real ServiceCollection wires the feed, the model, the bridge and the download handler as
 * singletons, with substitutes for the dispatcher, localization and marketplace. The bridge and
 * the handler are only resolved for their side effect: constructing them hooks them to the model
 * or to the download manager's events. Tests then queue or close notifications, or raise download
 * events, and read the resulting items back from the feed.
 */
using System.IO.Abstractions.TestingHelpers;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Time.Testing;
using Microsoft.UI.Dispatching;
using NSubstitute;
using Obvoto.BaseClasses.Core.Marketplace;
using Obvoto.BaseClasses.Core.Notifications;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Notifications;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.EGAVDeviceSupport;
using Obvoto.Studio.Common.Models;
using Obvoto.Studio.Configuration;
using Obvoto.Studio.Models;
using Obvoto.Tests.Shared;
using Xunit;
using Download = Obvoto.BaseClasses.Core.Marketplace.MarketplaceDownloadManager;

namespace Obvoto.Tests.Studio;

// The notification center's feed, as the frame and Studio register it. Studio's bridge relays the in-app
// notifications it maps (low disk space) to the feed, one item per device, and marks an item read once the user closes
// its notification; marketplace downloads keep one item from start to result. A device's bus connection status picks
// its notice. The dispatcher runs what it is given at once; translations are substituted.
public class NotificationCenterTests
{
	private readonly IMarketplaceDownloadManager _downloads = Substitute.For<IMarketplaceDownloadManager>();
	private readonly ServiceProvider _services;

	public NotificationCenterTests()
	{
		var dispatcher = Substitute.For<IDispatcherQueueWrapper>();
		dispatcher.HasThreadAccess.Returns(true);
		// Together with HasThreadAccess, this lets code that checks for the UI thread run inline,
		// and code that enqueues run at once.
		dispatcher.TryEnqueue(Arg.Do<DispatcherQueueHandler>(callback => callback())).Returns(true);
		var localization = Substitute.For<ILocalizationManager>();
		// Keys ending in "_Desc" resolve to the template "{0} free" and every other key to itself.
		// A low disk space notice with "12 GB" therefore has the body "12 GB free" and the key as
		// its title.
		localization.TryGet(default, out _).ReturnsForAnyArgs(call =>
		{
			call[1] = ((string)call[0]).EndsWith("_Desc") ? "{0} free" : (string)call[0];
			return true;
		});
		localization.Get(default).ReturnsForAnyArgs(call => call[0]);
		// Formats as "key:arg1,arg2", which is how a download's progress body becomes
		// "…_Progress_Desc:Preset,40".
		localization.GetFormatted(default, default!).ReturnsForAnyArgs(call => $"{call[0]}:{string.Join(",", (object[])call[1])}");
		var marketplace = Substitute.For<IBasicMarketplace>();
		marketplace.DownloadManager.Returns(_downloads);
		// Everything is a singleton, so every Get in a test returns the same instance.
		_services = new ServiceCollection()
			.AddLogging()
			.AddSingleton<ISettingsService>(SettingsTests.Open(new MockFileSystem()))
			.AddSingleton<TimeProvider>(new FakeTimeProvider())
			.AddSingleton(dispatcher)
			.AddSingleton(localization)
			.AddSingleton(marketplace)
			.AddSingleton<INotificationCenterModel, NotificationCenterModel>()
			.AddSingleton<ICmsNotificationProvider, EmptyCmsNotificationProvider>()
			.AddSingleton<INotificationFeedService, NotificationFeedService>()
			.AddSingleton<AppNotificationBridge>()
			.AddSingleton(NotificationCenterConfiguration.BridgeConfig)
			.AddSingleton<MarketplaceDownloadNotificationHandler>()
			.BuildServiceProvider();
	}

	private T Get<T>() where T : notnull => _services.GetRequiredService<T>();

	[Fact]
	public void MappedNotifications_ReachTheFeedPerDevice_AndAreReadOnceTheUserClosesThem()
	{
		var infoBars = Get<INotificationCenterModel>();
		var feed = Get<INotificationFeedService>();
		// The return value is discarded; resolving the bridge constructs it, and it must exist
		// before anything is queued.
		Get<AppNotificationBridge>();
		infoBars.QueueNotification(PredefinedNotifications.LowDiskSpace, new NotificationContext("12 GB").ForDevice("camera-a"));
		var cameraB = infoBars.QueueNotification(PredefinedNotifications.LowDiskSpace, new NotificationContext("3 GB").ForDevice("camera-b"));
		// InsufficientUSBSpeed is not relayed, so it adds no feed item; only the two devices' disk
		// notices are counted.
		infoBars.QueueNotification(PredefinedNotifications.InsufficientUSBSpeed);
		// A new one for the same device replaces its item.
		var cameraA = infoBars.QueueNotification(PredefinedNotifications.LowDiskSpace, new NotificationContext("8 GB").ForDevice("camera-a"));

		// Order makes the check independent of feed order; camera-a's "12 GB" item is gone,
		// replaced by the "8 GB" one.
		Assert.Equal(["3 GB free", "8 GB free"], feed.Notifications.Select(item => item.Body).Order());
		Assert.All(feed.Notifications, item => Assert.Equal(NotificationCategory.Info, item.Category));
		Assert.Equal(2, feed.UnreadCount);

		infoBars.CloseNotifications(PredefinedNotifications.LowDiskSpace.Name, NotificationScope.ForDevice("camera-a"), CloseSource.User);
		// CloseSource.None leaves camera-b unread; only a close by the user marks the item read.
		infoBars.CloseNotifications(PredefinedNotifications.LowDiskSpace.Name, NotificationScope.ForDevice("camera-b"), CloseSource.None);

		Assert.True(feed.IsRead(cameraA.Id));
		Assert.False(feed.IsRead(cameraB.Id));
		// Closing marks items read but does not remove them.
		Assert.Equal(2, feed.Notifications.Count);
	}

	[Fact]
	public void ADownload_KeepsOneItemFromStartToResult_AndAFailureIsAWarning()
	{
		var feed = Get<INotificationFeedService>();
		Get<MarketplaceDownloadNotificationHandler>();
		_downloads.DownloadStarted += Raise.Event<EventHandler<Download.DownloadInformationEvent>>(_downloads, new Download.DownloadInformationEvent("d1", "Preset"));
		_downloads.DownloadProgressChanged += Raise.Event<EventHandler<Download.DownloadProgressEvent>>(_downloads, new Download.DownloadProgressEvent("d1", "Preset", 40));
		// Progress for a download that never started adds no item.
		_downloads.DownloadProgressChanged += Raise.Event<EventHandler<Download.DownloadProgressEvent>>(_downloads, new Download.DownloadProgressEvent("d2", "Unseen", 10));
		var started = Assert.Single(feed.Notifications);
		Assert.Equal("NotificationCenter_MarketplaceDownload_Progress_Desc:Preset,40", started.Body);
		// Reading the progress item matters for the next step: the completed state reuses its Id
		// but is unread again.
		feed.MarkAppNotificationAsRead(started.Id);

		_downloads.DownloadCompleted += Raise.Event<EventHandler<Download.DownloadInformationEvent>>(_downloads, new Download.DownloadInformationEvent("d1", "Preset"));
		var completed = Assert.Single(feed.Notifications);
		Assert.Equal((started.Id, "NotificationCenter_MarketplaceDownload_Completed_Title"), (completed.Id, completed.Title));
		Assert.False(feed.IsRead(completed.Id));

		// A failure creates its own item even though "d3" never started, and that item is a
		// warning.
		_downloads.DownloadFailed += Raise.Event<EventHandler<Download.DownloadInformationEvent>>(_downloads, new Download.DownloadInformationEvent("d3", "Broken"));
		Assert.Equal(NotificationCategory.Warning, feed.Notifications.Single(item => item.Id != started.Id).Category);
	}

	[Fact]
	public void AnErrorLevelBusStatus_GivesTheUsbSpeedNotice_OrForTooFewPcieLanesTheBandwidthNotice()
	{
		// Every issue built here is at error level, so only the reason decides the notice.
		static BusConnectionIssue? Issue(EGAVDS_BUS_CONNECTION_STATUS reason) => BusConnectionIssue.From(
			new(EGAVDS_BUS_CONNECTION_STATUS_LEVEL.EGAVDS_BUS_CONNECTION_STATUS_LEVEL_ERROR, reason, RequiredSpeedName: "USB 3.2"));

		var slowUsb = Issue(EGAVDS_BUS_CONNECTION_STATUS.EGAVDS_BUS_CONNECTION_STATUS_BELOW_REQUIRED);
		// The required speed name passes through from the status to the issue.
		Assert.Equal((PredefinedNotifications.InsufficientUSBSpeed, "USB 3.2"), (slowUsb?.Notification, slowUsb?.TargetSpeedName));
		Assert.Equal(PredefinedNotifications.LowPCIeBandwidth, Issue(EGAVDS_BUS_CONNECTION_STATUS.EGAVDS_BUS_CONNECTION_STATUS_PCIE_LANES)?.Notification);
	}
}
