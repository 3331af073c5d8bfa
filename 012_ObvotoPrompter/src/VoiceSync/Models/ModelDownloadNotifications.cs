/*
 * Posts notification-feed entries for voice model updates and downloads, with per-model state in
 * two collections: the pending update notice and the set of versions already announced. A download
 * started by Start takes the Id of that model's pending update notice, if there is one, so its
 * progress, completion and failure entries use the same feed Id as the notice. Callers get a
 * Download handle and call ReportProgress any number of times, then one of Complete, Fail or
 * Cancel. Only the first finishing call has any effect. Completing drops the pending update.
 * Cancelling either rebuilds the update offer or dismisses the entry.
 */
using System.Collections.Concurrent;
using Obvoto.Studio.Common.Services;
using Obvoto.BaseClasses.Core.Notifications;
using Obvoto.BaseClasses.WinUI.Localization;
using INotificationFeedService = Obvoto.BaseClasses.Core.Notifications.INotificationFeedService;

namespace Obvoto.Prompter.VoiceSync.Models;

/// <summary>
/// Posts notification-center entries for VoiceSync model operations: update notices,
/// and a live progress entry for each download.
/// </summary>
internal sealed class ModelDownloadNotifications : IModelDownloadNotifications
{
    private readonly INotificationFeedService _feedService;
    private readonly ILocalizationManager _localization;
    private readonly TimeProvider _timeProvider;

    // The pending update notification per model, keyed by modelId
    private readonly Dictionary<string, PendingUpdate> _updates = new();

    // Versions already announced, so a new server version announces at most once per session
    private readonly HashSet<(string ModelId, string Version)> _shownUpdates = new();

    public ModelDownloadNotifications(INotificationFeedService feedService, ILocalizationManager localization, TimeProvider timeProvider)
    {
        _feedService = feedService;
        _localization = localization;
        _timeProvider = timeProvider;
    }

    /// <summary>
    /// Example: if v2 is pending and is announced again, only its start action is swapped. If v3
    /// then arrives, it is recorded and posted under v2's Id. If v2 is announced again after that,
    /// it is already in the shown set, so it is ignored and v3 stays pending.
    /// </summary>
    public void ShowUpdateAvailable(string modelId, string version, string languageName, Func<Task> startUpdate)
    {
        var hasPendingUpdate = _updates.TryGetValue(modelId, out var existing) && existing.Version == version;

        // This version is already pending; just refresh the start action
        if (hasPendingUpdate)
        {
            existing!.StartUpdate = startUpdate;
            return;
        }

        // Announce each version once per session, even after the user dismisses the notice
        if (!_shownUpdates.Add((modelId, version)))
        {
            return;
        }
        
        // The Id of the previous notice for this model is reused, so a newer version is posted
        // under the same feed Id rather than a second one.
        var update = new PendingUpdate(existing?.Id ?? Guid.NewGuid(), version, languageName, startUpdate);
        _updates[modelId] = update;

        _feedService.AddAppNotification(CreateUpdateItem(modelId, update));
    }

    /// <summary>
    /// If no update is pending, a fresh Id is used, so the download gets its own entry, separate
    /// from any notice.
    /// </summary>
    public IModelDownloadNotification Start(string modelId, string languageName)
    {
        var update = _updates.GetValueOrDefault(modelId);
        var download = new Download(this, modelId, languageName, update?.Id ?? Guid.NewGuid());
        Show(download.Id, NotificationCategory.VoiceSync,
            "NotificationCenter_VoiceSyncDownload_Started_Title",
            "NotificationCenter_VoiceSyncDownload_Started_Desc", languageName);
        return download;
    }

    /// <summary>
    /// The action looks up the model's pending update when clicked, not when the item is built. A
    /// refreshed StartUpdate is therefore used, and once OnCompleted has removed the entry,
    /// clicking does nothing.
    /// </summary>
    private NotificationFeedItem CreateUpdateItem(string modelId, PendingUpdate update) => new()
    {
        Id = update.Id,
        Category = NotificationCategory.VoiceSync,
        Title = _localization.Get("NotificationCenter_VoiceSyncUpdate_Title"),
        Body = _localization.GetFormatted(
            "NotificationCenter_VoiceSyncUpdate_Desc", update.LanguageName),
        PublishTime = _timeProvider.GetUtcNow(),
        CtaLabel = _localization.Get("NotificationCenter_VoiceSyncUpdate_Button"),
        CtaAction = () =>
            _updates.TryGetValue(modelId, out var latest)
                ? latest.StartUpdate()
                : Task.CompletedTask
    };

    private void Show(Guid id, NotificationCategory category, string titleKey, string bodyKey, string languageName)
    {
        _feedService.AddAppNotification(new NotificationFeedItem
        {
            Id = id,
            Category = category,
            Title = _localization.Get(titleKey),
            Body = _localization.GetFormatted(bodyKey, languageName),
            PublishTime = _timeProvider.GetUtcNow()
        });
    }

    /// <summary>
    /// Only the body changes; the title from the Start entry stays.
    /// </summary>
    private void ShowProgress(Guid id, string languageName, int percent)
    {
        _feedService.UpdateAppNotification(id, item => item with
        {
            Body = _localization.GetFormatted("NotificationCenter_VoiceSyncDownload_Progress_Desc",
                languageName, CameraUiValueFormatter.FormatPercent(percent, 0))
        });
    }

    private void OnCompleted(string modelId)
    {
        // Prevent the stale "Update available" entry from appearing after the model is up to date.
        _updates.Remove(modelId);
    }

    /// <summary>
    /// Matching Ids mean this download was started from the update notice still pending for the
    /// model. The offer is rebuilt with a new publish time and its call-to-action.
    /// </summary>
    private void OnCancelled(string modelId, Guid id)
    {
        // If the user interrupted an update, restore the update offer in the notice entry
        if (_updates.TryGetValue(modelId, out var update) && update.Id == id)
        {
            _feedService.UpdateAppNotification(id, _ => CreateUpdateItem(modelId, update));
        }
        else
        {
            // A download with no pending offer behind it leaves nothing worth showing, so its
            // entry is removed.
            _feedService.Dismiss(id);
        }
    }

    /// <summary>
    /// An update notice whose start action can be retargeted if a different version is announced later.
    /// </summary>
    private sealed class PendingUpdate
    {
        public PendingUpdate(Guid id, string version, string languageName, Func<Task> startUpdate)
        {
            Id = id;
            Version = version;
            LanguageName = languageName;
            StartUpdate = startUpdate;
        }

        public Guid Id { get; }

        public string Version { get; }

        public string LanguageName { get; }

        /// <summary>
        /// This is settable so a repeat announcement of the same version can retarget the button
        /// without posting a new entry.
        /// </summary>
        public Func<Task> StartUpdate { get; set; }
    }

    private sealed class Download : IModelDownloadNotification
    {
        private readonly ModelDownloadNotifications _owner;
        private readonly string _modelId;
        private readonly string _languageName;
        /// <summary>
        /// This starts at 0, so a first report that rounds to 0% posts no update.
        /// </summary>
        private int _percent;
        private bool _isFinished;

        public Download(ModelDownloadNotifications owner, string modelId, string languageName, Guid id)
        {
            _owner = owner;
            _modelId = modelId;
            _languageName = languageName;
            Id = id;
        }

        public Guid Id { get; }

        public void ReportProgress(double progress)
        {
            // Example: 0.456 becomes 45.6 and is truncated to 45. A value of 1.0 gives 100 but is
            // clamped to 99, so a full bar only appears through Complete. Negative input gives 0.
            var percent = (int)Math.Clamp(progress * 100, 0, 99);
            if (_isFinished || percent == _percent)
            {
                return;
            }
            _percent = percent;
            _owner.ShowProgress(Id, _languageName, percent);
        }

        public void Complete()
        {
            if (!TryFinish())
            {
                return;
            }
            // The pending update is removed before the completed entry is posted, so a later click
            // on the old notice does nothing.
            _owner.OnCompleted(_modelId);
            _owner.Show(Id, NotificationCategory.VoiceSync,
                "NotificationCenter_VoiceSyncDownload_Completed_Title",
                "NotificationCenter_VoiceSyncDownload_Completed_Desc", _languageName);
        }

        public void Fail()
        {
            if (!TryFinish())
            {
                return;
            }
            // Failure leaves any pending update in place, so it is not removed here the way
            // Complete removes it.
            _owner.Show(Id, NotificationCategory.Error,
                "NotificationCenter_VoiceSyncDownload_Failed_Title",
                "NotificationCenter_VoiceSyncDownload_Failed_Desc", _languageName);
        }

        public void Cancel()
        {
            if (!TryFinish())
            {
                return;
            }
            _owner.OnCancelled(_modelId, Id);
        }

        /// <summary>
        /// Sets the finished flag once. The first of Complete, Fail or Cancel wins, and later
        /// finishing calls and progress reports are ignored.
        /// </summary>
        private bool TryFinish()
        {
            if (_isFinished)
            {
                return false;
            }
            _isFinished = true;
            return true;
        }
    }
}
