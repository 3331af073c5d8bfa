using Obvoto.BaseClasses.WinUI.Wrappers;
using Microsoft.Windows.System.Power;
using Wrappers = Obvoto.BaseClasses.WinUI.Wrappers;

namespace Obvoto.WaveCast.Services;

/// <summary>
/// Represents an event handler for managing power state changes and coordination between the UI and backend components
/// during sleep and wake transitions.
/// </summary>
/// <remarks>PowerEventHandler subscribes to system power events and communicates with the backend connection to
/// ensure consistent handling of sleep and wake states. It is responsible for pausing and resuming backend activity as
/// the system transitions between power states, and for synchronizing with the backend to confirm when sleep state changes
/// have been processed. This class is typically used in applications that require coordinated UI and backend behavior
/// during system power events.</remarks>
public class PowerEventHandler
{
    /// <summary>
    /// This exists due to the backend taking a long time to shut itself down, so we need to sync with it properly.
    /// </summary>

    private System.Threading.Tasks.Task WaitForSleepStatePreparedAsync()
    {
        // Completes once the backend reports SleepStateHandled for the current suspend cycle.
        return _sleepStatePrepared.Task;
    }

    /// <summary>
    /// Replaced at every Entering event, so a completion left over from an earlier sleep cannot
    /// release a new wait.
    /// </summary>
    private TaskCompletionSource _sleepStatePrepared = new();
    private readonly BackendConnection _backendConnection;
    private readonly IPowerManager _powerManager;

    public PowerEventHandler(IPowerManager powerManager, BackendConnection backendConnection)
    {
        _backendConnection = backendConnection;
        _powerManager = powerManager;
    }

    public void OnSleepPrepareSucceeded()
    {
        // TrySetResult makes extra or late signals harmless.
        _sleepStatePrepared.TrySetResult();
    }

    /// <summary>
    /// Subscribe to power change events
    /// </summary>
    public void Init()
    {
        _powerManager.SystemSuspendStatusChanged += PowerEventCallback;
        _backendConnection.SleepStateHandled += OnSleepPrepareSucceeded;
    }
    /// <summary>
    /// Unsubscribe to power change events
    /// </summary>
    public void Deinit()
    {
        _powerManager.SystemSuspendStatusChanged -= PowerEventCallback;
        _backendConnection.SleepStateHandled -= OnSleepPrepareSucceeded;
    }

    public void PowerEventCallback(object? sender, SystemSuspendStatus e)
    {
        switch (e)
        {
            case SystemSuspendStatus.Entering:
                // A fresh source has to exist before the backend is asked to sleep, so its signal
                // cannot land on the old one.
                _sleepStatePrepared = new TaskCompletionSource();
                WaveCastAPI.UninstallWindowFocusHook();
                WaveCastAPI.HandleSleepMode(true);
                // Blocks the power callback until the backend confirms, holding suspend back while
                // the backend shuts down. There is no timeout, so the wait lasts until
                // SleepStateHandled fires.
                WaitForSleepStatePreparedAsync().Wait();
                Logger.LogInfo($"Now sleeping");
                return;
            // Only a manual resume restores the focus hook and wakes the backend; other resume
            // kinds are ignored.
            case SystemSuspendStatus.ManualResume:
                WaveCastAPI.InstallWindowFocusHook();
                WaveCastAPI.HandleSleepMode(false);
                Logger.LogInfo($"Now awake");
                return;
        }
    }
}
