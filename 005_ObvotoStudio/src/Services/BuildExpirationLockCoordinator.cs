using Obvoto.BaseClasses.Core.Wrapper;
using Obvoto.BaseClasses.WinUI;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.Studio.ViewModels;
using Obvoto.Studio.Ui.Dialogs;
using Obvoto.Studio.Services.WebSocket;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Dispatching;
using Obvoto.BaseClasses.WinUI.Ui;

namespace Obvoto.Studio.Services;

/// <summary>
/// Drives the active build expiration lock. Always re-checks at app activation,
/// enforces immediately when the build is already expired, and otherwise monitors
/// while running so the app is locked when the deadline passes.
/// </summary>
internal sealed class BuildExpirationLockCoordinator : IDisposable
{
    private const int _buildExpiredExitCode = 1791;
    private static readonly TimeSpan _checkInterval = TimeSpan.FromMinutes(1);
    private const int _serverRefreshEveryNthTick = 60;

    private readonly IBuildExpirationService _buildExpiration;
    private readonly IDialogService _dialogService;
    private readonly IEnvironmentWrapper _environment;
    private readonly IApplicationBase _application;
    private readonly IDispatcherQueueWrapper _dispatcherQueue;
    private readonly ILogger<BuildExpirationLockCoordinator> _log;

    private CancellationTokenSource? _monitorCts;
    private Action? _closeAllWindowsAndExit;

    /// <summary>
    /// Initializes a new instance of the <see cref="BuildExpirationLockCoordinator"/> class.
    /// </summary>
    public BuildExpirationLockCoordinator(
        IBuildExpirationService buildExpiration,
        IDialogService dialogService,
        IEnvironmentWrapper environment,
        IApplicationBase application,
        IDispatcherQueueWrapper dispatcherQueue,
        ILogger<BuildExpirationLockCoordinator> log)
    {
        _buildExpiration = buildExpiration;
        _dialogService = dialogService;
        _environment = environment;
        _application = application;
        _dispatcherQueue = dispatcherQueue;
        _log = log;
    }

    /// <summary>
    /// Called at app activation: enforce now when already expired, otherwise monitor while running.
    /// </summary>
    public async Task EnforceAsync(Action closeAllWindowsAndExit)
    {
        _closeAllWindowsAndExit = closeAllWindowsAndExit;

        if (_buildExpiration.CheckAndRecord())
        {
            await this.ShowBlockingDialogAsync(ownerless: true);
            // This runs only after the dialog closes, and any failure to show it is logged and
            // swallowed, so the process still exits with this code.
            _environment.Exit(_buildExpiredExitCode);
            // Returning here means the event is never subscribed and no monitor starts for a build
            // that is already expired.
            return;
        }

        // The subscription comes before the monitor starts, so a trip raised on the first check is
        // not missed.
        _buildExpiration.ExpirationTripped += this.OnExpirationTripped;
        _monitorCts = new CancellationTokenSource();
        var cancellationToken = _monitorCts.Token;
        // The monitor runs on the thread pool. Only the event handler touches the UI, and it does
        // so through the dispatcher queue.
        _ = Task.Run(() => this.RunMonitorAsync(cancellationToken), cancellationToken);
    }

    /// <summary>
    /// Disposes the monitor and unsubscribes from expiration events.
    /// </summary>
    public void Dispose()
    {
        _buildExpiration.ExpirationTripped -= this.OnExpirationTripped;
        _monitorCts?.Cancel();
        _monitorCts?.Dispose();
        _monitorCts = null;
    }

    private async Task RunMonitorAsync(CancellationToken cancellationToken)
    {
        try
        {
            using var timer = new PeriodicTimer(_checkInterval);
            var ticks = 0;

            do
            {
                try
                {
                    // Local clock is the source of truth; refresh server time occasionally to keep drift bounded.
                    _buildExpiration.CheckAndRecord();

                    // The check is true on tick 0 and then every 60th tick. With one-minute ticks,
                    // that is a server refresh at start and then about once an hour.
                    if (ticks % _serverRefreshEveryNthTick == 0)
                    {
                        await _buildExpiration.RefreshFromServerAsync(cancellationToken);
                    }

                    if (_buildExpiration.IsExpired)
                    {
                        // Leaving the loop ends the monitoring. Locking the app is left to the
                        // ExpirationTripped handler.
                        break;
                    }
                }
                catch (OperationCanceledException)
                {
                    // A cancellation is rethrown so the outer catch can end the loop. Other errors
                    // are logged, and the check repeats on the next tick.
                    throw;
                }
                catch (Exception ex)
                {
                    _log.LogDebug(ex, "Expiration check failed; continuing");
                }

                // Ticks still advance after a failed check, so a failing server refresh is retried
                // on the next 60-tick boundary and not every minute.
                ticks++;
            }
            while (await timer.WaitForNextTickAsync(cancellationToken));
        }
        catch (OperationCanceledException)
        {
            // Cancelled (app closing) - stop monitoring.
        }
    }

    private void OnExpirationTripped(object? sender, EventArgs e)
    {
        _log.LogWarning("Build expired while running - locking the app");

        // The service can raise the event from the monitor thread, so the dialog and the shutdown
        // are marshalled onto the UI dispatcher.
        _ = _dispatcherQueue.EnqueueAsync(async () =>
        {
            // Output is stopped before the dialog appears because the dialog waits until it
            // closes, and recordings would keep running meanwhile.
            await this.StopOutputProducingActivitiesAsync();
            await this.ShowBlockingDialogAsync(ownerless: false);
            // The callback is null only if EnforceAsync was never called.
            _closeAllWindowsAndExit?.Invoke();
        });
    }

    /// <summary>
    /// Best-effort stop of device output — stop recordings and stay offline.
    /// </summary>
    private async Task StopOutputProducingActivitiesAsync()
    {
        try
        {
            var registry = _application.Services.GetRequiredService<IDeviceSessionRegistry>();
            // The list is copied with ToArray first, so stopping a session cannot change the
            // sequence while it is being iterated.
            var recordings = registry.Sessions.Where(s => s.IsRecording).ToArray();
            foreach (var session in recordings)
            {
                await session.SetIsRecordingAsync(false);
            }
        }
        catch (Exception ex)
        {
            _log.LogWarning(ex, "Failed to stop recordings for expiration lock");
        }

        // This step has its own try block, so a failure while stopping recordings still lets the
        // socket stop.
        try
        {
            await _application.Services.GetRequiredService<WebSocketService>().StopAsync();
        }
        catch (Exception ex)
        {
            _log.LogWarning(ex, "Failed to stop WebSocket service for expiration lock");
        }
    }

    /// <summary>
    /// Shows the non-dismissable expired dialog, on its own (initial check) or centered on the main window (lapse during use).
    /// </summary>
    private async Task ShowBlockingDialogAsync(bool ownerless)
    {
        try
        {
            if (ownerless)
            {
                await _dialogService.ShowDialogWindowAsync<BetaExpiredContentDialog>(
                    null,
                    null,
                    DialogWindowBehaviors.Modal);
            }
            else
            {
                await _dialogService.ShowDialogWindowAsync<BetaExpiredContentDialog>(
                    _application.MainWindow,
                    null,
                    DialogWindowBehaviors.OwnerCentered | DialogWindowBehaviors.Modal | DialogWindowBehaviors.AppCenterFallback);
            }
        }
        catch (Exception ex)
        {
            _log.LogError(ex, "Failed to show the expiration dialog");
        }
    }
}
