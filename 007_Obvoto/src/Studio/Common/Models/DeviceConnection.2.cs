using Microsoft.Extensions.Logging;

namespace Obvoto.Studio.Common.Models;

/// <summary>
/// Shared device connection state with single waiter notification.
/// </summary>
public class DeviceConnection
{
    readonly ILogger _log;
    readonly object _connectionLock = new();

    TaskCompletionSource? _waitForConnection;

    /// <summary>
    /// Starts connected, so a wait issued before any update returns at once.
    /// </summary>
    public bool IsConnected { get; private set; } = true;

    public DeviceConnection(ILogger log)
    {
        _log = log;
    }

    /// <summary>
    /// Updates the connection state. If state changed and device is reconnected, wakes up waiter.
    /// </summary>
    public void Update(bool isConnected)
    {
        TaskCompletionSource? waiter;
        bool oldConnection;

        lock (_connectionLock)
        {
            // Repeated reports of the same state are ignored, so no log line and no waiter
            // wake-up.
            if (IsConnected == isConnected) {
                return;
            }

            oldConnection = IsConnected;
            IsConnected = isConnected;
            // Only a transition to connected takes the waiter; a disconnect leaves any pending
            // waiter in place.
            waiter = isConnected ? _waitForConnection : null;
            if (isConnected) {
                _waitForConnection = null;
            }
        }

        _log.LogInformation("Connection changed ({OldConnection} -> {NewConnection})", oldConnection, isConnected);
        // Completed outside the lock; the source runs continuations asynchronously, so waiters
        // never resume under the lock.
        waiter?.TrySetResult();
    }

    /// <summary>
    /// Marks the device as reconnected, waking any single waiter, even if the disconnect was never observed.
    /// </summary>
    public void MarkReconnected()
    {
        TaskCompletionSource? waiter;
        bool alreadyConnected;

        // When already connected, the waiter is taken here because Update(true) would return early
        // and never wake it.
        lock (_connectionLock) {
            alreadyConnected = IsConnected;
            if (alreadyConnected) {
                waiter = _waitForConnection;
                _waitForConnection = null;
            }
            else {
                waiter = null;
            }
        }

        if (!alreadyConnected) {
            // Goes through Update so the transition is logged and the waiter released in one
            // place.
            Update(true);
        }
        else {
            _log.LogInformation("Connection reconnected without prior disconnect notification");
            waiter?.TrySetResult();
        }
    }

    /// <summary>
    /// Waits until the device is reconnected.
    /// </summary>
    public async Task WaitForConnectionAsync(CancellationToken cancellationToken)
    {
        Task task;

        lock (_connectionLock) {
            if (IsConnected) {
                return;
            }

            // All concurrent callers share one completion source, so a single reconnect wakes
            // every one of them.
            _waitForConnection ??= new TaskCompletionSource(TaskCreationOptions.RunContinuationsAsynchronously);

            task = _waitForConnection.Task;
        }

        try {
            // Cancellation only abandons this caller's wait; the shared source stays pending for
            // the others.
            await task.WaitAsync(cancellationToken);
        }
        catch (OperationCanceledException) {
            // No user-facing reason to distinguish at this layer
        }
    }
}
