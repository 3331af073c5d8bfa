using Obvoto.BaseClasses.Core.Marketplace;
using Obvoto.BaseClasses.Core.Notifications;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Microsoft.UI.Dispatching;

namespace Obvoto.BaseClasses.WinUI.Notifications;

public sealed class MarketplaceDownloadNotificationHandler : IDisposable
{

    private readonly IMarketplaceDownloadManager _downloadManager;
    private readonly INotificationFeedService _feedService;
    private readonly ILocalizationManager _localization;
    private readonly IDispatcherQueueWrapper _dispatcher;
    private readonly TimeProvider _timeProvider;

    /// <summary>
    /// Maps download id to its feed entry id. Touched only on the dispatcher thread, since every
    /// event handler enqueues its work there.
    /// </summary>
    private readonly Dictionary<string, Guid> _feedItemIds = [];

    /// <summary>
    /// Initializes a new <see cref="MarketplaceDownloadNotificationHandler"/> and subscribes
    /// to the events of the marketplace's download manager.
    /// </summary>
    public MarketplaceDownloadNotificationHandler(
        IBasicMarketplace marketplace,
        INotificationFeedService feedService,
        ILocalizationManager localization,
        IDispatcherQueueWrapper dispatcher,
        TimeProvider timeProvider)
    {
        _downloadManager = marketplace.DownloadManager;
        _feedService = feedService;
        _localization = localization;
        _dispatcher = dispatcher;
        _timeProvider = timeProvider;

        _downloadManager.DownloadStarted += OnDownloadStarted;
        _downloadManager.DownloadProgressChanged += OnDownloadProgressChanged;
        _downloadManager.DownloadCompleted += OnDownloadCompleted;
        _downloadManager.DownloadFailed += OnDownloadFailed;
    }

    /// <summary>
    /// Marshals the event to the dispatcher thread.
    /// </summary>
    private void OnDownloadStarted(object? sender, MarketplaceDownloadManager.DownloadInformationEvent e)
    {
        // The TryEnqueue result is discarded, so an event is silently lost if the queue refuses
        // it; a lost start means later progress is ignored.
        _ = _dispatcher.TryEnqueue(() => ShowStarted(e.Id, e.Name));
    }

    private void OnDownloadProgressChanged(object? sender, MarketplaceDownloadManager.DownloadProgressEvent e)
    {
        _ = _dispatcher.TryEnqueue(() => ShowProgress(e.Id, e.Name, e.Percent));
    }

    private void OnDownloadCompleted(object? sender, MarketplaceDownloadManager.DownloadInformationEvent e)
    {
        _ = _dispatcher.TryEnqueue(() => ShowCompleted(e.Id, e.Name));
    }

    private void OnDownloadFailed(object? sender, MarketplaceDownloadManager.DownloadInformationEvent e)
    {
        _ = _dispatcher.TryEnqueue(() => ShowFailed(e.Id, e.Name));
    }

    /// <summary>
    /// Starts tracking a download and adds an in-progress entry to the feed.
    /// </summary>
    public void ShowStarted(string downloadId, string name)
    {
        Guid feedItemId = Guid.NewGuid();
        // A repeated start for the same id replaces the tracked entry, so earlier progress updates
        // no longer reach the old entry.
        _feedItemIds[downloadId] = feedItemId;

        _feedService.AddAppNotification(CreateItem(
            feedItemId,
            _localization.Get("NotificationCenter_MarketplaceDownload_Started_Title"),
            _localization.GetFormatted("NotificationCenter_MarketplaceDownload_Started_Desc", name),
            NotificationCategory.Productivity));
    }

    /// <summary>
    /// Updates the in-progress entry of a download. Updates for downloads without a prior
    /// start are ignored.
    /// </summary>
    public void ShowProgress(string downloadId, string name, int percent)
    {
        // Progress is applied only to a download whose start was seen and that has not yet
        // finished.
        if (!_feedItemIds.TryGetValue(downloadId, out Guid feedItemId))
        {
            return;
        }

        _feedService.UpdateAppNotification(feedItemId, item => item with
        {
            Body = _localization.GetFormatted("NotificationCenter_MarketplaceDownload_Progress_Desc", name, percent)
        });
    }

    /// <summary>
    /// Finishes tracking a download and adds the completion entry to the feed.
    /// </summary>
    public void ShowCompleted(string downloadId, string name)
    {
        ShowResult(
            downloadId,
            "NotificationCenter_MarketplaceDownload_Completed_Title",
            "NotificationCenter_MarketplaceDownload_Completed_Desc",
            name,
            NotificationCategory.Productivity);
    }

    /// <summary>
    /// Finishes tracking a download and adds the failed entry to the feed.
    /// </summary>
    public void ShowFailed(string downloadId, string name)
    {
        ShowResult(
            downloadId,
            "NotificationCenter_MarketplaceDownload_Failed_Title",
            "NotificationCenter_MarketplaceDownload_Failed_Desc",
            name,
            NotificationCategory.Warning);
    }

    private void ShowResult(string downloadId, string titleKey, string bodyKey, string name, NotificationCategory category)
    {
        // Reusing the tracked id makes the result entry carry the same id as the in-progress
        // entry; a result without a prior start gets a fresh id.
        Guid feedItemId = _feedItemIds.Remove(downloadId, out Guid trackedId)
            ? trackedId
            : Guid.NewGuid();

        _feedService.AddAppNotification(CreateItem(
            feedItemId,
            _localization.Get(titleKey),
            _localization.GetFormatted(bodyKey, name),
            category));
    }

    /// <summary>
    /// Every entry is stamped with the current UTC time from the injected TimeProvider, so tests
    /// can control publish times.
    /// </summary>
    private NotificationFeedItem CreateItem(
        Guid id,
        string title,
        string body,
        NotificationCategory category = NotificationCategory.Productivity)
    {
        return new NotificationFeedItem
        {
            Id = id,
            Category = category,
            Title = title,
            Body = body,
            PublishTime = _timeProvider.GetUtcNow()
        };
    }

    /// <summary>
    /// Removes the event subscriptions, so abandoned instances neither leak nor keep
    /// notifying. Tracked downloads stay in the feed.
    /// </summary>
    public void Dispose()
    {
        // Unsubscribing stops new events, but callbacks already enqueued on the dispatcher still
        // run after disposal.
        _downloadManager.DownloadStarted -= OnDownloadStarted;
        _downloadManager.DownloadProgressChanged -= OnDownloadProgressChanged;
        _downloadManager.DownloadCompleted -= OnDownloadCompleted;
        _downloadManager.DownloadFailed -= OnDownloadFailed;
    }
}
