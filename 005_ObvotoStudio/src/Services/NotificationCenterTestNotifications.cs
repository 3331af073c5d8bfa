/*
 * SendAsync posts an info bar, a feed item with a call-to-action, a firmware offer, a software
 * update and a simulated marketplace download in one pass. It then keeps running for about five
 * seconds to animate the download's progress. All collaborators are injected, and the class keeps
 * no other state.
 */
using System.ComponentModel;
using Obvoto.BaseClasses.Core.Notifications;
using Obvoto.BaseClasses.WinUI.Notifications;
using Obvoto.Studio.Models;
using Windows.System;

namespace Obvoto.Studio.Services;

// Posts sample notifications so the design can be reviewed in the running app.
sealed class NotificationCenterTestNotifications
{
    static readonly TimeSpan ProgressStep = TimeSpan.FromMilliseconds(500);

    INotificationCenterModel infoBars;
    INotificationFeedService feed;
    MarketplaceDownloadNotificationHandler marketplaceDownloads;
    SoftwareUpdateNotificationHandler softwareUpdates;
    DeviceUpdateNotificationHandler deviceUpdates;
    TimeProvider timeProvider;

    public NotificationCenterTestNotifications(INotificationCenterModel infoBars,
        INotificationFeedService feed,
        MarketplaceDownloadNotificationHandler marketplaceDownloads,
        SoftwareUpdateNotificationHandler softwareUpdates,
        DeviceUpdateNotificationHandler deviceUpdates,
        TimeProvider timeProvider)
    {
        this.infoBars = infoBars;
        this.feed = feed;
        this.marketplaceDownloads = marketplaceDownloads;
        this.softwareUpdates = softwareUpdates;
        this.deviceUpdates = deviceUpdates;
        this.timeProvider = timeProvider;
    }

    public async Task SendAsync(Func<Task> openRecordingSettings)
    {
        // A fixed sample source and a literal device id are used, so nothing here depends on a
        // connected device.
        deviceUpdates.Track(new SampleFirmwareUpdate(), "test-device");
        infoBars.QueueNotification(PredefinedNotifications.LowDiskSpace);

        softwareUpdates.Show(new Version(9, 9, 9));

        // The call-to-action runs the delegate the caller supplies, so opening settings is left to
        // the caller. PublishTime comes from the injected TimeProvider.
        feed.AddAppNotification(new NotificationFeedItem
        {
            Id = Guid.NewGuid(),
            Category = NotificationCategory.General,
            Title = "Test: open settings",
            Body = "The link below opens the recording settings.",
            PublishTime = timeProvider.GetUtcNow(),
            CtaLabel = "Open recording settings",
            CtaAction = openRecordingSettings,
        });

        marketplaceDownloads.ShowStarted("test-download", "Sample overlay pack");
        // This makes nine progress updates, from 10 to 90 percent, each 500 ms apart, followed by
        // one more 500 ms wait before completion: about five seconds in all. The same id and title
        // are passed to every download call.
        for (var percent = 10; percent < 100; percent += 10)
        {
            await Task.Delay(ProgressStep);
            marketplaceDownloads.ShowProgress("test-download", "Sample overlay pack", percent);
        }
        await Task.Delay(ProgressStep);
        marketplaceDownloads.ShowCompleted("test-download", "Sample overlay pack");
    }

    // A device firmware update offer.
    sealed class SampleFirmwareUpdate : IDeviceUpdateNotificationSource
    {
        /// <summary>
        /// All values are fixed. PropertyChanged has empty accessors, so subscriptions are ignored
        /// and no change is ever raised, and starting the update completes at once without doing
        /// anything.
        /// </summary>
        public DeviceUpdateNotification UpdateNotification { get; } = new("Game Capture 4K X", "Firmware 1.2.3 is available.", "Update now");

        public NotificationCategory UpdateNotificationCategory => NotificationCategory.FirmwareUpdate;

        public Task StartUpdateFromNotificationAsync() => Task.CompletedTask;

        public event PropertyChangedEventHandler PropertyChanged { add { } remove { } }
    }
}
