/*
 * Debounces Prompter reconnects per device. Schedule stores a fresh generation number for the
 * device and starts a background confirmation. That confirmation waits a fixed delay, refreshes
 * the display areas and finds the candidate again by its display device ID. Only if the display is
 * still usable and its geometry is unchanged does it invoke the reconnect callback. A later
 * Schedule for the same device overwrites the generation, so the older confirmation sees it is
 * stale and returns. Stop clears every pending entry and cancels the waits; the pending map is
 * only touched under one lock.
 */
namespace Obvoto.Prompter.Services;

using Obvoto.Prompter.Models.Prompter.EGAVDS;
using Microsoft.Extensions.Logging;

internal sealed class PrompterDisplayReconnectCoordinator : IPrompterDisplayReconnectCoordinator, IDisposable
{
    /// <summary>
    /// Every scheduled confirmation waits this long before it reads refreshed display data.
    /// </summary>
    private static readonly TimeSpan StabilizationDelay = TimeSpan.FromMilliseconds(750);

    private readonly IDisplayAreaService displayAreaService;
    private readonly ILogger<PrompterDisplayReconnectCoordinator> logger;
    private readonly Lock _pendingLock = new();
    /// <summary>
    /// Holds the latest generation per device; an entry exists only while a reconnect is pending,
    /// and TryComplete or Stop removes it.
    /// </summary>
    private readonly Dictionary<PrompterDeviceId, long> _pendingReconnects = [];
    private readonly CancellationTokenSource _stopSource = new();
    /// <summary>
    /// One counter shared by all devices and incremented under the lock, so each Schedule call gets
    /// a distinct value.
    /// </summary>
    private long _generation;
    /// <summary>
    /// Volatile because the catch filter in ConfirmReconnectAsync reads it without taking the lock.
    /// </summary>
    private volatile bool _isStopped;

    public PrompterDisplayReconnectCoordinator(
        IDisplayAreaService displayAreaService,
        ILogger<PrompterDisplayReconnectCoordinator> logger)
    {
        this.displayAreaService = displayAreaService;
        this.logger = logger;
    }

    /// <inheritdoc />
    public void Schedule(
        PrompterDeviceId deviceId,
        DisplayAreaInfo candidate,
        Func<bool> canReconnect,
        Func<DisplayAreaInfo, Task> reconnectAsync)
    {
        ArgumentNullException.ThrowIfNull(canReconnect);
        ArgumentNullException.ThrowIfNull(reconnectAsync);

        long generation;
        using (_pendingLock.EnterScope())
        {
            // After Stop, calls are ignored: no entry is stored and no task starts.
            if (_isStopped)
            {
                return;
            }

            // Example: scheduling device A twice stores 1, then 2; the first task compares its 1
            // with the stored 2 and returns.
            generation = ++_generation;
            _pendingReconnects[deviceId] = generation;
        }

        logger.LogInformation(
            "Deferring Prompter reconnect for serial {SerialNumber} until display topology is confirmed stable: display={DisplayDeviceId}, bounds=({X},{Y},{Width}x{Height}), delay={DelayMs}ms",
            deviceId.SerialNumber,
            candidate.DisplayDeviceId,
            candidate.MonitorBounds.X,
            candidate.MonitorBounds.Y,
            candidate.MonitorBounds.Width,
            candidate.MonitorBounds.Height,
            StabilizationDelay.TotalMilliseconds);

        // The task is discarded, so its failures are caught and logged inside
        // ConfirmReconnectAsync.
        _ = ConfirmReconnectAsync(deviceId, candidate, generation, canReconnect, reconnectAsync);
    }

    private async Task ConfirmReconnectAsync(
        PrompterDeviceId deviceId,
        DisplayAreaInfo candidate,
        long generation,
        Func<bool> canReconnect,
        Func<DisplayAreaInfo, Task> reconnectAsync)
    {
        try
        {
            // Only Stop cancels this token, and the when filter then swallows the cancellation.
            await Task.Delay(StabilizationDelay, _stopSource.Token);

            if (!IsCurrent(deviceId, generation) || !canReconnect())
            {
                return;
            }

            await displayAreaService.RefreshAsync();

            // Checked again because the refresh awaits, and a newer Schedule or a Stop may have
            // happened meanwhile.
            if (!IsCurrent(deviceId, generation) || !canReconnect())
            {
                return;
            }

            // HasSameDisplayDeviceId requires both IDs to be non-blank, so a candidate without a
            // DisplayDeviceId never confirms.
            DisplayAreaInfo? confirmedDisplay = displayAreaService.DisplayAreas.Values.FirstOrDefault(
                area => area.HasSameDisplayDeviceId(candidate));

            // On any mismatch the pending entry stays; only a newer Schedule can retry for this
            // device.
            if (confirmedDisplay is null
                || !confirmedDisplay.IsUsableForPrompter()
                || !confirmedDisplay.HasSameGeometry(candidate))
            {
                logger.LogInformation(
                    "Prompter reconnect topology changed during stabilization for serial {SerialNumber}; waiting for the next display update. candidate=({CandidateX},{CandidateY},{CandidateWidth}x{CandidateHeight}), confirmed=({ConfirmedX},{ConfirmedY},{ConfirmedWidth}x{ConfirmedHeight})",
                    deviceId.SerialNumber,
                    candidate.MonitorBounds.X,
                    candidate.MonitorBounds.Y,
                    candidate.MonitorBounds.Width,
                    candidate.MonitorBounds.Height,
                    confirmedDisplay?.MonitorBounds.X,
                    confirmedDisplay?.MonitorBounds.Y,
                    confirmedDisplay?.MonitorBounds.Width,
                    confirmedDisplay?.MonitorBounds.Height);
                return;
            }

            // TryComplete removes the entry under the lock, so at most one task per generation
            // gets past this point.
            if (!TryComplete(deviceId, generation) || !canReconnect())
            {
                return;
            }

            logger.LogInformation(
                "Reconnecting Prompter serial {SerialNumber} after stable topology confirmation: display={DisplayDeviceId}, bounds=({X},{Y},{Width}x{Height})",
                deviceId.SerialNumber,
                confirmedDisplay.DisplayDeviceId,
                confirmedDisplay.MonitorBounds.X,
                confirmedDisplay.MonitorBounds.Y,
                confirmedDisplay.MonitorBounds.Width,
                confirmedDisplay.MonitorBounds.Height);

            // The freshly refreshed descriptor is passed on, not the original candidate.
            await reconnectAsync(confirmedDisplay);
        }
        catch (OperationCanceledException) when (_isStopped)
        {
        }
        catch (Exception ex)
        {
            logger.LogWarning(ex, "Failed to confirm stable display topology before reconnecting Prompter");
        }
    }

    private bool IsCurrent(PrompterDeviceId deviceId, long generation)
    {
        using (_pendingLock.EnterScope())
        {
            return !_isStopped
                && _pendingReconnects.TryGetValue(deviceId, out long current)
                && current == generation;
        }
    }

    /// <summary>
    /// Like IsCurrent, but removes the entry when it matches.
    /// </summary>
    private bool TryComplete(PrompterDeviceId deviceId, long generation)
    {
        using (_pendingLock.EnterScope())
        {
            if (_isStopped
                || !_pendingReconnects.TryGetValue(deviceId, out long current)
                || current != generation)
            {
                return false;
            }

            _pendingReconnects.Remove(deviceId);
            return true;
        }
    }

    /// <inheritdoc />
    public void Stop()
    {
        using (_pendingLock.EnterScope())
        {
            if (_isStopped)
            {
                return;
            }

            // Set under the lock, so any later Schedule sees it and returns before storing an
            // entry.
            _isStopped = true;
            _pendingReconnects.Clear();
        }

        // A repeated Stop returns early above, so Cancel runs at most once.
        _stopSource.Cancel();
    }

    /// <inheritdoc />
    public void Dispose()
    {
        Stop();
        // Stop runs first so that running delays are cancelled before the source is disposed.
        _stopSource.Dispose();
    }
}
