/*
 * Shows Windows app toast notifications and manages this app's registration for their activation.
 * SendNotificationToast is static and does not depend on Init. Init attaches the activation
 * handler and registers the app, recording success in isRegistered. DeInit, also run from the
 * finalizer, unregisters only when registration succeeded, so calling it twice or after a failed
 * Init does nothing.
 */
using System;
using Microsoft.Windows.AppNotifications;
using Microsoft.Windows.AppNotifications.Builder;

namespace Obvoto.WaveCast.Services
{
    public class NotificationManager
    {
        private bool isRegistered;

        public NotificationManager()
        {
            isRegistered = false;
        }

        ~NotificationManager()
        {
            DeInit();
        }

        /// <summary>
        /// Builds a two-line toast that the system discards on reboot. Returns true when the shown
        /// notification has a nonzero Id; any exception is logged and returns false instead of
        /// propagating.
        /// </summary>
        public static bool SendNotificationToast(string title, string message)
        {
            try
            {
                var notification = new AppNotificationBuilder()
                    .AddText(title).AddText(message).BuildNotification();
                notification.ExpiresOnReboot = true;
                AppNotificationManager.Default.Show(notification);
                Logger.LogInfo($"Displayed toast notification with {message}");
                return notification.Id != 0;
            }
            catch (Exception e)
            {
                Logger.LogError($"Toast notification display failed with : {e}");
                return false;
            }
        }

        /// <summary>
        /// The handler is attached before Register, so activations that arrive right after
        /// registration already have a subscriber. isRegistered stays false if Register throws.
        /// </summary>
        public void Init()
        {
            try
            {
                var notificationManager = AppNotificationManager.Default;
                notificationManager.NotificationInvoked += OnNotificationInvoked;
                notificationManager.Register();
                isRegistered = true;
            }
            catch (Exception e)
            {
                Logger.LogError(
                    $"Initialization of Notification Manager failed with Exception {e}");
            }
        }

        public void DeInit()
        {
            if (isRegistered)
            {
                AppNotificationManager.Default.Unregister();
                isRegistered = false;
            }
        }

        /// <summary>
        /// Activation events are received here but nothing is done with them.
        /// </summary>
        private void OnNotificationInvoked(AppNotificationManager sender,
            AppNotificationActivatedEventArgs args)
        {
        }
    }
}
