/*
 * Listens to the app notification wrapper's ShowTimedOut event from construction until Dispose.
 * Each time it fires, the handler posts a callback through the dispatcher queue wrapper, and that
 * callback queues the common toast-timeout notification in the notification center.
 */
using Obvoto.BaseClasses.Core.Wrapper;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Microsoft.UI.Dispatching;

namespace Obvoto.BaseClasses.WinUI.Notifications;

/// <summary>
/// Surfaces <see cref="CommonNotifications.ToastNotificationTimeout"/> when the OS stops
/// displaying an app notification (<see cref="IAppNotificationWrapper.ShowTimedOut"/>).
/// </summary>
internal sealed class ToastNotificationTimeoutHandler : IDisposable
{
    private readonly IAppNotificationWrapper _appNotificationWrapper;
    private readonly INotificationCenterModel _notificationCenter;
    private readonly IDispatcherQueueWrapper _dispatcherQueue;

    public ToastNotificationTimeoutHandler
    (
        IAppNotificationWrapper appNotificationWrapper,
        INotificationCenterModel notificationCenter,
        IDispatcherQueueWrapper dispatcherQueue
    )
    {
        _appNotificationWrapper = appNotificationWrapper;
        _notificationCenter = notificationCenter;
        _dispatcherQueue = dispatcherQueue;

        _appNotificationWrapper.ShowTimedOut += OnShowTimedOut;
    }

    private void OnShowTimedOut(object sender, EventArgs e)
    {
        // QueueNotification runs inside the enqueued callback, not directly on the thread that
        // raised ShowTimedOut.
        _dispatcherQueue.TryEnqueue
        (
            () => _notificationCenter.QueueNotification(CommonNotifications.ToastNotificationTimeout, null)
        );
    }

    public void Dispose()
    {
        // Detaching here stops further timeout notifications and drops the wrapper event's
        // reference to this handler.
        _appNotificationWrapper.ShowTimedOut -= OnShowTimedOut;
    }
}
