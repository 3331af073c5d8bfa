/*
 * Turns marketplace download-manager events into user-facing notifications. Build subscribes three
 * handlers and Dispose removes them, so Build has to run before any event is seen. Each handler
 * captures the download name in a notification context and hands the rest to the dispatcher queue
 * wrapper. Only the start handler also publishes a MarketplaceDownloadEvent on the default
 * messenger, and that message is what the analytics counters receive.
 */
using System;
using CommunityToolkit.Mvvm.Messaging;
using Obvoto.BaseClasses.Core.Marketplace;
using Obvoto.BaseClasses.WinUI.Notifications;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.WaveLink.DataTypes.Analytics;

namespace Obvoto.WaveLink.Notifications;

/// <inheritdoc />
internal class MarketplaceNotificationBridge(
    NotificationCenterViewModel notificationCenterViewModel,
    IBasicMarketplace marketplace,
    IDispatcherQueueWrapper dispatcherQueueWrapper) : IMarketplaceNotificationBridge, IDisposable
{
    /// <summary>
    /// Each call adds another set of handlers, so calling it twice would queue every notification
    /// twice.
    /// </summary>
    public void Build()
    {
        marketplace.DownloadManager.DownloadStarted += OnMarketplaceDownloadStarted;
        marketplace.DownloadManager.DownloadFailed += OnMarketplaceDownloadFailed;
        marketplace.DownloadManager.DownloadCompleted += OnMarketplaceDownloadCompleted;
    }

    public void Dispose()
    {
        marketplace.DownloadManager.DownloadStarted -= OnMarketplaceDownloadStarted;
        marketplace.DownloadManager.DownloadFailed -= OnMarketplaceDownloadFailed;
        marketplace.DownloadManager.DownloadCompleted -= OnMarketplaceDownloadCompleted;
    }

    private void OnMarketplaceDownloadStarted(object? sender,
        MarketplaceDownloadManager.DownloadInformationEvent downloadInformation)
    {
        // Built on the raising thread and captured by the queued lambda; the download name is its
        // only argument.
        var context = new NotificationContext([downloadInformation.Name]);

        dispatcherQueueWrapper.TryEnqueue(() =>
        {
            var downloadId = downloadInformation.Id;

            // Downloads are counted when they start, not when they complete, because this is the
            // only handler that publishes to the analytics recipient.
            WeakReferenceMessenger.Default.Send(new MarketplaceDownloadEvent(new
                AppLogic.Services.EventTracker.MarketplaceDownloadInfo(downloadInformation.Name, downloadId)));

            notificationCenterViewModel.QueueNotification(WaveLinkNotifications.MarketplaceDownloadStarted,
                context);
        });
    }

    private void OnMarketplaceDownloadFailed(object? sender,
        MarketplaceDownloadManager.DownloadInformationEvent downloadInformation)
    {
        var context = new NotificationContext([downloadInformation.Name]);

        dispatcherQueueWrapper.TryEnqueue(() =>
        {
            notificationCenterViewModel.QueueNotification(WaveLinkNotifications.MarketplaceDownloadFailed, context);
        });
    }

    private void OnMarketplaceDownloadCompleted(object? sender,
        MarketplaceDownloadManager.DownloadInformationEvent downloadInformation)
    {
        var context = new NotificationContext([downloadInformation.Name]);

        dispatcherQueueWrapper.TryEnqueue(() =>
        {
            notificationCenterViewModel.QueueNotification(WaveLinkNotifications.MarketplaceDownloadCompleted,
                context);
        });
    }
}
