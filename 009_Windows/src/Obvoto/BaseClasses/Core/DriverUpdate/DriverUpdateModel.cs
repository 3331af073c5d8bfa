/*
 * Runs a driver update for one device. InitializeAsync takes an IDriverUpdateOperation, refreshes
 * it and sets the state to Ready. FindUpdate picks the newest offered definition at a given
 * urgency, and ExecuteAsync installs it by calling the operation's prepare, the definition's
 * execute, the operation's finish and the cleanup in that order. Each step moves State, which
 * raises StateChanged, and the run ends in a DriverUpdateResult kept in LastUpdateResult.
 * Exceptions are turned into results rather than thrown, except an uninitialized model, which
 * throws from Operation.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;

namespace Obvoto.BaseClasses.Core.DriverUpdate;

/// <summary>
/// Drives one <see cref="IDriverUpdateOperation"/>: offers its newest update at or above
/// <see cref="Urgency"/>, and installs it (prepare, run, finish, clean up) reporting
/// <see cref="State"/> and a <see cref="DriverUpdateResult"/>. Register as transient: one model per
/// device.
/// </summary>
public sealed class DriverUpdateModel(ILogger<DriverUpdateModel> logger) : IDriverUpdateModel
{
    /// <summary>
    /// Windows' "elevation required" error, returned when an installer needs administrator rights
    /// the process lacks.
    /// </summary>
    private const int ErrorElevationRequired = 740;
    private const int ErrorCancelled = 1223; // the user declined the UAC prompt

    private IDriverUpdateOperation? _operation;
    private DriverUpdateState _state = DriverUpdateState.Uninitialized;

    public event EventHandler<DriverUpdateState>? StateChanged;

    public DriverUpdateState State
    {
        get => _state;
        private set
        {
            // Setting the same state again raises no event, so repeated Executing reports from the
            // relay notify only once.
            if (_state == value) return;
            _state = value;
            StateChanged?.Invoke(this, value);
        }
    }

    public DriverUpdateResult? LastUpdateResult { get; private set; }

    public DriverUpdateUrgency Urgency { get; set; } = DriverUpdateUrgency.Low;

    public IDriverUpdateOperation Operation => _operation ?? throw new InvalidOperationException("The model is not initialized.");

    public IDriverUpdateDefinition CurrentlyInstallingUpdate { get; private set; } = null!;

    /// <summary>
    /// Picks the highest installed version; null when uninitialized or when nothing is installed.
    /// </summary>
    public DriverInfo CurrentDriverInfo => _operation?.CurrentDriverInfos.OrderByDescending(i => i.Version).FirstOrDefault()!;

    public IDriverUpdateDefinition AvailableUpdate => FindUpdate(Urgency)!;

    public async Task InitializeAsync(IDriverUpdateOperation operation)
    {
        ArgumentNullException.ThrowIfNull(operation);
        // Resets any previous operation first, so StateChanged reports Uninitialized before the
        // new Ready.
        Uninitialize();
        _operation = operation;
        await operation.RefreshAsync().ConfigureAwait(false);
        State = DriverUpdateState.Ready;
    }

    public void Uninitialize()
    {
        _operation = null;
        CurrentlyInstallingUpdate = null!;
        State = DriverUpdateState.Uninitialized;
    }

    /// <summary>True when an update of at least <paramref name="urgency"/> is offered.</summary>
    public bool IsAnyUpdateAvailable(DriverUpdateUrgency urgency = DriverUpdateUrgency.Low) => FindUpdate(urgency) is not null;

    private IDriverUpdateDefinition? FindUpdate(DriverUpdateUrgency urgency)
    {
        var operation = _operation;
        if (operation is null) return null;
        // With no installed driver the sequence holds only a null, so Max gives null, and then
        // every offered update qualifies.
        var installed = operation.CurrentDriverInfos.Select(i => i.Version).DefaultIfEmpty().Max();
        // An update qualifies when it is newer than the installed version or is a local file; a
        // local file is offered even when it is not newer.
        return operation.PotentialUpdates
            .Where(u => u.Info.Urgency >= urgency && (installed is null || u.Info.Version > installed || u.Info.FilePath is not null))
            .OrderByDescending(u => u.Info.Version)
            .FirstOrDefault();
    }

    public async Task<DriverUpdateResult> ExecuteAsync(IProgress<DriverUpdateProgress> progress, CancellationToken cancellationToken)
    {
        var operation = Operation;
        // Ignores the Urgency property: the newest update of any urgency is installed.
        var update = FindUpdate(DriverUpdateUrgency.Low);
        if (update is null)
        {
            return Finish(DriverUpdateResult.UpToDate);
        }

        CurrentlyInstallingUpdate = update;
        try
        {
            State = DriverUpdateState.Downloading;
            await operation.PrepareExecuteAsync(cancellationToken).ConfigureAwait(false);
            // Passes each report on to the caller and moves State to Executing once the definition
            // says the installer is running.
            var relay = new Progress<DriverUpdateProgress>(p =>
            {
                if (p.State == DriverUpdateState.Executing) State = DriverUpdateState.Executing;
                progress?.Report(p);
            });
            await update.ExecuteAsync(relay, cancellationToken).ConfigureAwait(false);
            State = DriverUpdateState.Executing;
            // A null result from the operation falls back to the definition's own exit-code
            // result.
            var finish = await operation.FinishExecuteAsync(update, cancellationToken).ConfigureAwait(false) ?? update.LastExecuteResult;
            var restart = update.RequiresRestart || finish is UpdateFinishResult.SucceededWithRestartRequired or UpdateFinishResult.SuccessWithRestart or UpdateFinishResult.RestartFollows;
            return Finish(restart ? DriverUpdateResult.SucceededWithRestartRequired : DriverUpdateResult.Succeeded);
        }
        catch (OperationCanceledException)
        {
            return Finish(DriverUpdateResult.Canceled);
        }
        catch (Exception e) when (e is UnauthorizedAccessException || e is Win32Exception { NativeErrorCode: ErrorElevationRequired or ErrorCancelled })
        {
            logger.LogWarning(e, "Driver update {Version} needs administrator rights", update.Info.DisplayVersion);
            return Finish(DriverUpdateResult.AdminRightsRequired);
        }
        catch (Exception e)
        {
            logger.LogError(e, "Driver update {Version} failed", update.Info.DisplayVersion);
            return Finish(DriverUpdateResult.Error);
        }
        finally
        {
            // Cleanup runs after success, failure or cancellation. Its own failure is only logged,
            // so it cannot replace the result already chosen.
            try
            {
                await operation.CleanupExecuteAsync().ConfigureAwait(false);
            }
            catch (Exception e)
            {
                logger.LogWarning(e, "Cleaning up after the driver update failed");
            }

            CurrentlyInstallingUpdate = null!;
            // If Uninitialize ran during the install, the state stays Uninitialized instead of
            // returning to Ready.
            if (_operation is not null) State = DriverUpdateState.Ready;
        }
    }

    private DriverUpdateResult Finish(DriverUpdateResult result)
    {
        LastUpdateResult = result;
        return result;
    }
}
