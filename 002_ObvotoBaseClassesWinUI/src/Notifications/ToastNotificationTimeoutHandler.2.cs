/*
 * Routes toast show timeouts into the in-app notification center. On each ShowTimedOut event, the
 * handler asks the dispatcher queue to queue the ToastNotificationTimeout notification with a null
 * argument. Dispose detaches the handler.
 */
using Obvoto.BaseClasses.Core.Wrapper;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Microsoft.UI.Dispatching;

namespace Obvoto.BaseClasses.WinUI.Notifications;

/// <summary>
/// Bridges <see cref="IAppNotificationWrapper.ShowTimedOut"/> to a queued notification in <see cref="INotificationCenterModel"/>.
/// </summary>
internal sealed class ToastNotificationTimeoutHandler : IDisposable
{
    private readonly IAppNotificationWrapper _appNotificationWrapper;
    private readonly INotificationCenterModel _notificationCenter;
    private readonly IDispatcherQueueWrapper _dispatcherQueue;

    public ToastNotificationTimeoutHandler(
        IAppNotificationWrapper appNotificationWrapper,
        INotificationCenterModel notificationCenter,
        IDispatcherQueueWrapper dispatcherQueue)
    {
        _appNotificationWrapper = appNotificationWrapper;
        _notificationCenter = notificationCenter;
        _dispatcherQueue = dispatcherQueue;

        _appNotificationWrapper.ShowTimedOut += OnShowTimedOut;
    }

    private void OnShowTimedOut(object? sender, EventArgs e)
    {
        // The notification center is reached only through the dispatcher queue; the return value
        // of TryEnqueue is ignored, so if it declines, that timeout adds no notification.
        _dispatcherQueue.TryEnqueue(() =>
        {
            _notificationCenter.QueueNotification(CommonNotifications.ToastNotificationTimeout, null);
        });
    }
    
    public void Dispose() => _appNotificationWrapper.ShowTimedOut -= OnShowTimedOut;
}
