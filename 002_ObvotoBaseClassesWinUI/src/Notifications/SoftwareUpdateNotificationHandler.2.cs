/*
 * Turns update offers from the view model into one notification feed entry with an install button,
 * and later withdraws that button when the offer no longer holds. The constructor subscribes to
 * the view model's dialog-request and property-change events, and Dispose unsubscribes both. Show
 * posts the entry and remembers the offered version, so calls for that same version add nothing.
 * When the relevant view model state changes and the remembered offer is no longer current, the
 * handler forgets the version, strips the call to action and marks the entry read.
 */
using Obvoto.BaseClasses.Core.Extensions;
using Obvoto.BaseClasses.Core.Notifications;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Update;
using System.ComponentModel;

namespace Obvoto.BaseClasses.WinUI.Notifications;

/// <summary>
/// Listens to <see cref="UpdateViewModel"/> and adds / updates an outdated software notification accordingly. Holds
/// the offered version state internally to support alterations of a displayed notification.
/// </summary>
public sealed class SoftwareUpdateNotificationHandler : IDisposable
{
    private readonly UpdateViewModel _updateViewModel;
    private readonly INotificationFeedService _feedService;
    private readonly ILocalizationManager _localization;
    private readonly System.TimeProvider _timeProvider;
    /// <summary>
    /// Every entry this handler adds or alters uses this one id, which is how the property-change
    /// handler finds the entry it posted.
    /// </summary>
    private readonly Guid _feedItemId = Guid.NewGuid();

    /// <summary>
    /// Null while no offer is shown; Show sets it and the property-change handler clears it.
    /// </summary>
    private Version? _offeredVersion;

    public SoftwareUpdateNotificationHandler(
        UpdateViewModel updateViewModel,
        INotificationFeedService feedService,
        ILocalizationManager localization,
        System.TimeProvider timeProvider)
    {
        _updateViewModel = updateViewModel;
        _feedService = feedService;
        _localization = localization;
        _timeProvider = timeProvider;

        _updateViewModel.IsAvailableDialogRequested += OnUpdateAvailable;
        _updateViewModel.PropertyChanged += OnUpdateViewModelPropertyChanged;
    }

    private void OnUpdateAvailable(object? sender, EventArgs e)
    {
        if (_updateViewModel.NewVersion is { } version)
        {
            Show(version);
        }
    }

    public void Show(Version version)
    {
        // Comparing with a null field is false, so the first call always posts; if 2.1 is already
        // offered, Show(2.1) returns here.
        if (version.Equals(_offeredVersion))
        {
            return;
        }

        _offeredVersion = version;

        _feedService.AddAppNotification(new NotificationFeedItem
        {
            Id = _feedItemId,
            Category = NotificationCategory.SoftwareUpdate,
            Title = _localization.Get("NotificationCenter_SoftwareUpdate_Title"),
            Body = _localization.GetFormatted("NotificationCenter_SoftwareUpdate_Desc", _updateViewModel.ProductName, version.ToObvotoString()),
            PublishTime = _timeProvider.GetUtcNow(),
            CtaLabel = _localization.Get("NotificationCenter_SoftwareUpdate_Button"),
            CtaAction = _updateViewModel.InstallUpdateAsync,
        });
    }

    private void OnUpdateViewModelPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Only react to transitions relevant to an offered update.
        if (e.PropertyName is not (nameof(UpdateViewModel.CheckOutcome)
            or nameof(UpdateViewModel.NewVersion)
            or nameof(UpdateViewModel.CurrentUpdateTraits)))
        {
            return;
        }

        // Nothing to withdraw if nothing was offered; the offer stays if an update is still
        // available at the same version (offered 2.1, NewVersion 2.1), but is withdrawn if
        // NewVersion becomes 2.2. A later Show(2.2) then posts again.
        if (_offeredVersion is null || (_updateViewModel.IsUpdateAvailable() && _offeredVersion.Equals(_updateViewModel.NewVersion)))
        {
            return;
        }

        // Reset state
        _offeredVersion = null;

        // Remove action from notification
        if (_feedService.UpdateAppNotification(_feedItemId, item => item with
        {
            CtaLabel = null,
            CtaAction = null
        }))
        {
            // Marked read only when the update call returns true.
            _feedService.MarkAppNotificationAsRead(_feedItemId);
        }
    }

    public void Dispose()
    {
        _updateViewModel.IsAvailableDialogRequested -= OnUpdateAvailable;
        _updateViewModel.PropertyChanged -= OnUpdateViewModelPropertyChanged;
    }
}
