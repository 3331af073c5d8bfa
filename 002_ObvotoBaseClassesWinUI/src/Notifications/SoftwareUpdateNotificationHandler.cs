using System;
using Obvoto.BaseClasses.Core.Extensions;
using Obvoto.BaseClasses.Core.Notifications;
using Obvoto.BaseClasses.Core.Update;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Update;

namespace Obvoto.BaseClasses.WinUI.Notifications
{
    /// <summary>
    /// Shows a persistent notification when a software update is available.
    /// </summary>
    public sealed class SoftwareUpdateNotificationHandler : IDisposable
    {
        private readonly UpdateViewModel _updateViewModel;
        private readonly INotificationFeedService _feedService;
        private readonly ILocalizationManager _localization;
        private readonly TimeProvider _timeProvider;
        /// <summary>
        /// Every offer from this handler uses this one id, so clearing the button and marking as
        /// read always target the same feed item.
        /// </summary>
        private readonly Guid _feedItemId = Guid.NewGuid();

        /// <summary>
        /// The version for which the update notification was most recently offered,
        /// or <see langword="null"/> when nothing is currently offered. Guards against
        /// repeat displays of the same version.
        /// </summary>
        private Version _offeredVersion;

        public SoftwareUpdateNotificationHandler(
            UpdateViewModel updateViewModel,
            INotificationFeedService feedService,
            ILocalizationManager localization,
            TimeProvider timeProvider
        )
        {
            _updateViewModel = updateViewModel;
            _feedService = feedService;
            _localization = localization;
            _timeProvider = timeProvider;

            _updateViewModel.IsAvailableDialogRequested += OnUpdateAvailable;
            _updateViewModel.PropertyChanged += OnUpdateViewModelPropertyChanged;
        }

        private void OnUpdateAvailable(object sender, EventArgs e)
        {
            UpdateCheckType? checkType = _updateViewModel.LastCheckType;
            // On-demand and scheduled checks never add a feed entry; any other check type, or a
            // null one, falls through.
            if (checkType is (UpdateCheckType.OnDemand or UpdateCheckType.Scheduled))
            {
                return;
            }

            Version version = _updateViewModel.NewVersion;
            if (version is not null)
            {
                Show(version);
            }
        }

        /// <summary>
        /// Shows a persistent feed notification for the specified software update version.
        /// </summary>
        /// <param name="version">The version of the available software update.</param>
        public void Show(Version version)
        {
            // Guard against repeat displays of the same version.
            if (version.Equals(_offeredVersion))
            {
                return;
            }

            // Callers must pass a non-null version, since Equals is called on it. Storing it makes
            // a later call for the same version return early.
            _offeredVersion = version;
            _feedService.AddAppNotification
            (
                new NotificationFeedItem
                {
                    Id = _feedItemId,
                    Category = NotificationCategory.Update,
                    Title = _localization.Get("NotificationCenter_SoftwareUpdate_Title"),
                    Body = _localization.GetFormatted
                    (
                        "NotificationCenter_SoftwareUpdate_Desc",
                        _updateViewModel.ProductName,
                        version.ToObvotoString()
                    ),
                    PublishTime = _timeProvider.GetUtcNow(),
                    CtaLabel = _localization.Get("NotificationCenter_SoftwareUpdate_Button"),
                    CtaAction = _updateViewModel.InstallUpdateAsync
                }
            );
        }

        private void OnUpdateViewModelPropertyChanged
        (
            object sender,
            System.ComponentModel.PropertyChangedEventArgs e
        )
        {
            // Only changes to these three properties re-evaluate the offer; all others are
            // ignored.
            if
            (
                e.PropertyName is not (nameof(UpdateViewModel.CheckOutcome)
                    or nameof(UpdateViewModel.NewVersion)
                    or nameof(UpdateViewModel.CurrentUpdateTraits))
            )
            {
                return;
            }

            // An update check can resolve after the feed item was shown. Clear
            // the CTA once the update is no longer available.
            if (_offeredVersion is null
                || _updateViewModel.IsUpdateAvailable()
                && _offeredVersion.Equals(_updateViewModel.NewVersion))
            {
                // Keep the button when nothing is offered, or when the update is still available
                // for the same version (&& binds before ||). If 2.1 was offered and NewVersion
                // turns to 2.2, the button is cleared.
                return;
            }

            // Clearing first lets a later Show for the same version add the entry again.
            _offeredVersion = null;
            // The entry is marked read only if UpdateAppNotification returns true.
            if (_feedService.UpdateAppNotification
            (
                _feedItemId,
                item => item with { CtaLabel = null, CtaAction = null }
            ))
            {
                // Mark the now-inert notification as read, as the user could
                // otherwise not click the removed CTA to clear its unread state.
                _feedService.MarkAppNotificationAsRead(_feedItemId);
            }
        }

        public void Dispose()
        {
            // Unsubscribing leaves any feed entry already added in place.
            _updateViewModel.IsAvailableDialogRequested -= OnUpdateAvailable;
            _updateViewModel.PropertyChanged -= OnUpdateViewModelPropertyChanged;
        }
    }
}
