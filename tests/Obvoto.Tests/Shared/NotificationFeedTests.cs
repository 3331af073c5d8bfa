/*
 * Exercises the notification feed built by a fresh container on each Feed() call. Each container
 * shares one mock file system, fake clock and content-service substitute, so a second Feed() acts
 * as a restart that rereads the read and dismissed state stored through the settings. The tests
 * add, update and dismiss app items, poll or refresh content items whose substitute returns a
 * scripted sequence of lists, and feed device update offers through a tracked source. Change
 * events release a semaphore, so the polling test waits on events instead of sleeping.
 */
using System.ComponentModel;
using System.IO.Abstractions.TestingHelpers;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Time.Testing;
using NSubstitute;
using NSubstitute.ExceptionExtensions;
using Obvoto.BaseClasses.Core.Notifications;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.WinUI.Notifications;
using Xunit;

namespace Obvoto.Tests.Shared;

// The notification feed as the frame registers it, fed by app notifications and a content service.
public class NotificationFeedTests
{
    /// <summary>
    /// A fixed start time for the fake clock, so publish and expiry offsets are deterministic.
    /// </summary>
    private static readonly DateTimeOffset Now = new(2025, 3, 1, 12, 0, 0, TimeSpan.Zero);
    /// <summary>
    /// Kept across Feed() calls, so state stored by one feed is seen by the next.
    /// </summary>
    private readonly MockFileSystem _fileSystem = new();
    private readonly FakeTimeProvider _time = new(Now);
    private readonly ICmsNotificationProvider _cms = Substitute.For<ICmsNotificationProvider>();

    /// <summary>
    /// Each call builds a separate container, and with it a separate feed over the same settings
    /// file.
    /// </summary>
    private INotificationFeedService Feed() => new ServiceCollection()
        .AddLogging()
        .AddSingleton<ISettingsService>(SettingsTests.Open(_fileSystem))
        .AddSingleton<TimeProvider>(_time)
        .AddSingleton(_cms)
        .AddSingleton<INotificationFeedService, NotificationFeedService>()
        .BuildServiceProvider()
        .GetRequiredService<INotificationFeedService>();

    /// <summary>
    /// Each item gets a fresh Guid, so items with equal titles stay distinct.
    /// </summary>
    private static NotificationFeedItem Item(string title, DateTimeOffset publishTime, DateTimeOffset? expires = null) => new()
    {
        Id = Guid.NewGuid(), Category = NotificationCategory.General, Title = title, Body = "", PublishTime = publishTime, ExpirationTime = expires,
    };

    [Fact]
    public async Task Feed_AddsUpdatesMarksReadDismissesAndPollsTheContentService()
    {
        var news = Item("News", Now.AddHours(-1));
        // The first fetch returns nothing and every later fetch returns news, so news can only
        // come from a fetch after the first.
        _cms.GetNotificationsAsync(default).ReturnsForAnyArgs([], [news]);
        var feed = Feed();
        // Released once per NotificationsChanged, letting the test await changes.
        var changes = new SemaphoreSlim(0);
        feed.NotificationsChanged += (_, _) => changes.Release();
        var app = Item("Download", Now);
        feed.AddAppNotification(app);
        // The updater also swaps the Id, yet Dismiss(app.Id) still removes the item below, so the
        // feed keeps the original id.
        Assert.True(feed.UpdateAppNotification(app.Id, item => item with { Id = Guid.NewGuid(), Title = "Downloaded" }));
        feed.MarkAppNotificationAsRead(app.Id);

        using var stop = new CancellationTokenSource();
        var polling = feed.RunCmsPollingAsync(TimeSpan.FromMinutes(30), stop.Token);
        // Advancing the fake clock by one interval lets the poll fire.
        _time.Advance(TimeSpan.FromMinutes(30));
        // Each wait fails the test after 10 seconds without a change.
        while (feed.Notifications.Count < 2)
        {
            Assert.True(await changes.WaitAsync(TimeSpan.FromSeconds(10)));
        }

        // Downloaded, published at Now, comes before News, published an hour earlier.
        Assert.Equal(["Downloaded", "News"], feed.Notifications.Select(item => item.Title));
        // Only News is unread, because the app item was marked read.
        Assert.Equal(1, feed.UnreadCount);
        feed.Dismiss(app.Id);
        Assert.Equal([news.Id], feed.Notifications.Select(item => item.Id));
        stop.Cancel();
        // Awaiting after Cancel passes only if polling ends without throwing.
        await polling;
    }

    [Fact]
    public async Task ContentItems_KeepTheirReadAndDismissedStateInTheSettingsWhileTheServiceOffersThem()
    {
        var read = Item("Read", Now.AddDays(-1));
        var dismissed = Item("Dismissed", Now.AddDays(-1));
        var expired = Item("Expired", Now.AddDays(-2), expires: Now.AddDays(-1));
        var future = Item("Future", Now.AddDays(1));
        // Three fetches in turn: all four items, then read and dismissed, then only dismissed.
        _cms.GetNotificationsAsync(default).ReturnsForAnyArgs([read, dismissed, expired, future], [read, dismissed], [dismissed]);
        var feed = Feed();
        await feed.RefreshCmsNotificationsAsync();
        feed.Dismiss(dismissed.Id);
        feed.MarkAllAsRead();

        var restarted = Feed();
        await restarted.RefreshCmsNotificationsAsync();
        // The restarted feed's first fetch offers read and dismissed; the stored dismissal hides
        // dismissed, and the stored read mark gives zero unread.
        Assert.Equal([read.Id], restarted.Notifications.Select(item => item.Id));
        Assert.Equal(0, restarted.UnreadCount);

        await restarted.RefreshCmsNotificationsAsync();
        // The third fetch offers only the dismissed item, so nothing shows.
        Assert.Empty(restarted.Notifications);
        // Once read was no longer offered, its stored read mark was dropped, so a new feed reports
        // it unread.
        Assert.False(Feed().IsRead(read.Id));
    }

    [Fact]
    public async Task FailedContentLoad_KeepsTheItemsLoadedBefore()
    {
        var news = Item("News", Now);
        _cms.GetNotificationsAsync(default).ReturnsForAnyArgs([news]);
        var feed = Feed();
        await feed.RefreshCmsNotificationsAsync();
        // Every later fetch fails.
        _cms.GetNotificationsAsync(default).ThrowsAsyncForAnyArgs(new HttpRequestException("offline"));

        await feed.RefreshCmsNotificationsAsync();

        // The failed refresh left the items from the earlier load in place.
        Assert.Equal([news.Id], feed.Notifications.Select(item => item.Id));
    }

    [Fact]
    public void DeviceUpdateOffer_StaysDismissedUntilAnotherOfferComesAndLeavesWhenWithdrawn()
    {
        var feed = Feed();
        var device = Substitute.For<IDeviceUpdateNotificationSource>();
        device.UpdateNotificationCategory.Returns(NotificationCategory.FirmwareUpdate);
        device.UpdateNotification.Returns(new DeviceUpdateNotification("Firmware 2.0", "", "Update"));
        // Swaps the offer, or withdraws it when null, and raises PropertyChanged with a null name
        // so the handler reads the source again.
        void Offer(string? title)
        {
            device.UpdateNotification.Returns(title is null ? null : new DeviceUpdateNotification(title, "", "Update"));
            device.PropertyChanged += Raise.Event<PropertyChangedEventHandler>(device, new PropertyChangedEventArgs(null));
        }

        // Tracking shows the current offer at once; disposing the handle ends tracking.
        using var tracking = new DeviceUpdateNotificationHandler(feed, _time).Track(device, "cam-1");
        var shown = Assert.Single(feed.Notifications);
        Assert.Equal(NotificationCategory.FirmwareUpdate, shown.Category);
        Assert.True(shown.HasCta);
        feed.Dismiss(shown.Id);
        Offer("Firmware 2.0");
        // Offering the title that was dismissed again keeps it out of the feed.
        Assert.Empty(feed.Notifications);

        Offer("Firmware 2.1");
        // A different title counts as a new offer, shown and unread.
        Assert.Equal("Firmware 2.1", Assert.Single(feed.Notifications).Title);
        Assert.Equal(1, feed.UnreadCount);

        Offer(null);
        Assert.Empty(feed.Notifications);
    }
}
