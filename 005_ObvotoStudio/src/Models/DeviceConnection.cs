using Microsoft.Extensions.Logging;

namespace Obvoto.Studio.Models;

/// <summary>
/// Manages device connection state, allowing waiting for reconnection after disconnection.
/// </summary>
/// <remarks>
/// Creates a new DeviceConnection.
/// </remarks>
/// <param name="log">Logger for connection state changes.</param>
internal class DeviceConnection(ILogger log)
{
    private readonly ILogger _log = log;

    /// <summary>
    /// Null until a caller waits while disconnected; cleared again when that wait ends or is
    /// cancelled.
    /// </summary>
    private TaskCompletionSource? _waitForConnection;

    /// <summary>
    /// Gets whether the device is currently connected.
    /// </summary>
    public bool IsConnected { get; private set; } = true;

    /// <summary>
    /// Fires when connection state changes.
    /// </summary>
    public event EventHandler? ConnectionChanged;

    /// <summary>
    /// Gets whether the device reconnected since the last Reset call.
    /// </summary>
    public bool DidReconnect { get; private set; }

    /// <summary>
    /// Updates the connection state. Call from UI thread only.
    /// </summary>
    /// <param name="isConnected">The new connection state.</param>
    public void Update(bool isConnected)
    {
        bool hasChanged = IsConnected != isConnected;

        // Repeated reports of the same state neither log nor raise ConnectionChanged.
        if (!hasChanged)
        {
            return;
        }

        if (hasChanged)
        {
            _log.LogInformation("Connection changed ({OldConnection} -> {NewConnection})", IsConnected, isConnected);
        }

        // DidReconnect stays true until Reset, even through later disconnects.
        if (!IsConnected && isConnected)
        {
            DidReconnect = true;
        }

        IsConnected = isConnected;

        if (IsConnected)
        {
            // Completes the pending wait only on a transition to connected; a disconnect leaves
            // any waiter blocked.
            _waitForConnection?.TrySetResult();
        }

        ConnectionChanged?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>
    /// Waits for the device to reconnect.
    /// </summary>
    /// <param name="cancellationToken">Token to cancel the wait.</param>
    /// <returns>A task that completes when connected, or returns if cancelled.</returns>
    public async Task WaitForConnectionAsync(CancellationToken cancellationToken)
    {
        // Starts as connected, so a wait before any Update returns at once.
        if (IsConnected)
        {
            return;
        }

        // Create tcs if necessary
        _waitForConnection ??= new TaskCompletionSource();

        try
        {
            // Only one waiter is supported: the first caller to return sets the shared field to
            // null, so a later caller would create a new source that Update never completes if the
            // device had already reconnected.
            await _waitForConnection.Task.WaitAsync(cancellationToken);
        }
        catch (OperationCanceledException)
        {
            // Cancelled, just return
        }
        finally
        {
            _waitForConnection = null;
        }
    }

    /// <summary>
    /// Resets the reconnection flag.
    /// </summary>
    public void Reset()
    {
        DidReconnect = false;
    }
}
