namespace Obvoto.WaveLink.AppLogic.Services.DeviceSupport;

/// <summary>
/// Provides event arguments for the <see cref="PolicyConfigNotificationManager.WillSetEndpointVisibility"/> event.
/// </summary>
/// <remarks>
/// This class encapsulates information about a device and its visibility status, which is used
/// when notifying subscribers about changes to endpoint visibility.
/// </remarks>
/// <param name="deviceId">The unique identifier of the device whose visibility is being set.</param>
/// <param name="isVisible">A value indicating whether the device should be visible.</param>
internal class SetEndpointVisibilityEventArgs(string deviceId, bool isVisible) : EventArgs
{
    public string DeviceId { get; } = deviceId;
    public bool IsVisible { get; } = isVisible;
}

/// <summary>
/// Provides a singleton instance of the <see cref="PolicyConfigNotificationManager"/> class.
/// </summary>
internal class PolicyConfigNotificationManager
{
    public event EventHandler<SetEndpointVisibilityEventArgs>? WillSetEndpointVisibility;

    /// <summary>
    /// Lazy uses its default thread-safe mode, so exactly one instance is created, on first access,
    /// even under concurrent callers.
    /// </summary>
    public static PolicyConfigNotificationManager Instance => _instance.Value;

    private static readonly Lazy<PolicyConfigNotificationManager> _instance = new(() => new());

    private PolicyConfigNotificationManager()
    {
    }

    public void NotifyWillSetEndpointVisibility(string deviceId, bool isVisible)
    {
        // The sender is null. Handlers run synchronously on the caller's thread, before the
        // visibility is changed. A handler that throws stops the change from being applied.
        WillSetEndpointVisibility?.Invoke(null, new SetEndpointVisibilityEventArgs(deviceId, isVisible));
    }
}
