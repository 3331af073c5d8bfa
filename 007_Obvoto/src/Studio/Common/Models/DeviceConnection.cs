/*
 * Tracks whether a device is connected and lets callers await reconnection. Update and
 * MarkReconnected change state under one lock, take any pending TaskCompletionSource out, and
 * complete it after releasing the lock. WaitForConnectionAsync shares one pending source among all
 * waiters, created on first wait while disconnected.
 */
using Microsoft.Extensions.Logging;

namespace Obvoto.Studio.Common.Models;

/// <summary>
/// Shared connection state for a device.
/// </summary>
public class DeviceConnection
{
    private readonly ILogger _log;
    private TaskCompletionSource? _waitForConnection;
    private readonly object _connectionLock = new();

    /// <summary>
    /// Starts connected, so a wait before any Update returns at once.
    /// </summary>
    public bool IsConnected { get; private set; } = true;

    public DeviceConnection(ILogger log)
    {
        _log = log;
    }

    public void Update(bool isConnected)
    {
        TaskCompletionSource? resume;
        bool oldValue;

        lock (_connectionLock)
        {
            if (IsConnected == isConnected)
                return;

            oldValue = IsConnected;
            IsConnected = isConnected;
            resume = isConnected ? _waitForConnection : null;

            if (isConnected)
                _waitForConnection = null;
        }

        _log.LogInformation("Connection changed ({OldConnection} -> {NewConnection})", oldValue, isConnected);
        resume?.TrySetResult();
    }

    /// <summary>
    /// Call when a reconnect event arrived but no disconnect arrived.
    /// </summary>
    public void MarkReconnected()
    {
        TaskCompletionSource? resume;
        bool wasDisconnected;

        lock (_connectionLock)
        {
            wasDisconnected = !IsConnected;

            // Already connected: any waiter still pending is released and the source cleared.
            if (!wasDisconnected)
            {
                resume = _waitForConnection;
                _waitForConnection = null;
            }
            else
            {
                resume = null;
            }
        }

        if (wasDisconnected)
        {
            Update(true);
        }
        else
        {
            _log.LogInformation("Connection reconnected without prior disconnect notification");
            resume?.TrySetResult();
        }
    }

    public async Task WaitForConnectionAsync(CancellationToken cancellationToken)
    {
        Task waitTask;

        lock (_connectionLock)
        {
            if (IsConnected)
                return;

            // RunContinuationsAsynchronously keeps awaiting code from running inline inside
            // TrySetResult in Update or MarkReconnected.
            _waitForConnection ??= new TaskCompletionSource(TaskCreationOptions.RunContinuationsAsynchronously);

            waitTask = _waitForConnection.Task;
        }

        try
        {
            // Cancellation ends only this caller's wait; the shared source stays pending for
            // others, and the method returns normally.
            await waitTask.WaitAsync(cancellationToken);
        }
        catch (OperationCanceledException)
        {
            // Expected when the caller stops waiting.
        }
    }
}
