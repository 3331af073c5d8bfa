/*
 * Runs one device's firmware update through an IFirmwareUpdateOperation passed to InitializeAsync,
 * which must come before ExecuteAsync. The model reads the operation's installed components,
 * offered updates and preconditions on demand instead of copying them. ExecuteAsync checks the
 * preconditions, filters the offers by Urgency and hands each one to InstallAsync. InstallAsync
 * gets the image, runs prepare, execute and finish under separate timeouts and always cleans up.
 * Each step change goes through the State setter, which raises StateChanged, and each ExecuteAsync
 * outcome is stored by Finish.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;

namespace Obvoto.BaseClasses.Core.FirmwareUpdate;

/// <summary>
/// Drives one <see cref="IFirmwareUpdateOperation"/>: pairs installed components with offered
/// updates, watches the preconditions, and installs the offered updates in
/// <see cref="FirmwareUpdateInfo.UpdateOrder"/> (download, prepare, execute, finish, clean up),
/// reporting <see cref="State"/> and the strongest follow-up the device asked for. Register as
/// transient: one model per device.
/// </summary>
public sealed class FirmwareUpdateModel : IFirmwareUpdateModel, IDisposable
{
    private readonly ILogger<FirmwareUpdateModel> _logger;
    private readonly HttpClient _httpClient;
    /// <summary>
    /// True only when the constructor created the HttpClient itself; Dispose disposes it just in
    /// that case and leaves an injected client to its owner.
    /// </summary>
    private readonly bool _ownsHttpClient;
    private IFirmwareUpdateOperation? _operation;
    private FirmwareUpdateState _state = FirmwareUpdateState.Uninitialized;

    public FirmwareUpdateModel(ILogger<FirmwareUpdateModel> logger) : this(logger, null)
    {
    }

    public FirmwareUpdateModel(ILogger<FirmwareUpdateModel> logger, HttpClient? httpClient)
    {
        _logger = logger ?? throw new ArgumentNullException(nameof(logger));
        _ownsHttpClient = httpClient is null;
        _httpClient = httpClient ?? new HttpClient();
    }

    public event EventHandler<FirmwareUpdateState>? StateChanged;

    public FirmwareUpdateState State
    {
        get => _state;
        private set
        {
            // StateChanged fires only on a real change, so setting the same state twice notifies
            // once.
            if (_state == value) return;
            _state = value;
            StateChanged?.Invoke(this, value);
        }
    }

    public FirmwareUpdateResult? LastUpdateResult { get; private set; }

    public IFirmwareUpdateOperation Operation => _operation ?? throw new InvalidOperationException("The model is not initialized.");

    /// <summary>
    /// Rebuilt on every read and empty before InitializeAsync. Installed components come first,
    /// each paired with the highest-version offered update of its type. Offered types with nothing
    /// installed are then added with a FirmwareInfo whose Version is null.
    /// </summary>
    public IReadOnlyDictionary<FirmwareType, (FirmwareInfo Info, IFirmwareUpdateDefinition Update)> Infos
    {
        get
        {
            var result = new Dictionary<FirmwareType, (FirmwareInfo, IFirmwareUpdateDefinition)>();
            var operation = _operation;
            if (operation is null) return result;
            foreach (var info in operation.CurrentFirmwareInfos)
            {
                result[info.Type] = (info, FindUpdate(info.Type)!);
            }

            foreach (var update in operation.PotentialUpdates)
            {
                if (!result.ContainsKey(update.Info.Type))
                {
                    result[update.Info.Type] = (new FirmwareInfo(null, update.Info.Type), update);
                }
            }

            return result;
        }
    }

    /// <summary>
    /// Null while nothing is installing; ExecuteAsync sets it for each update and clears it in its
    /// finally block.
    /// </summary>
    public IFirmwareUpdateDefinition CurrentlyInstallingUpdate { get; private set; } = null!;

    public FirmwareUpdateUrgency Urgency { get; set; } = FirmwareUpdateUrgency.Low;

    public async Task InitializeAsync(IFirmwareUpdateOperation operation)
    {
        ArgumentNullException.ThrowIfNull(operation);
        // Drops any earlier operation first, so its preconditions stop being monitored before the
        // new ones start; the refresh then runs before monitoring and Ready.
        Uninitialize();
        _operation = operation;
        await operation.RefreshAsync().ConfigureAwait(false);
        foreach (var precondition in operation.Preconditions)
        {
            precondition.StartMonitoringIsMet();
        }

        State = FirmwareUpdateState.Ready;
    }

    public void Uninitialize()
    {
        var operation = _operation;
        _operation = null;
        if (operation is not null)
        {
            foreach (var precondition in operation.Preconditions)
            {
                precondition.StopMonitoringIsMet();
            }
        }

        CurrentlyInstallingUpdate = null!;
        State = FirmwareUpdateState.Uninitialized;
    }

    /// <summary>True when an update of at least <paramref name="urgency"/> is offered.</summary>
    public bool IsAnyUpdateAvailable(FirmwareUpdateUrgency urgency = FirmwareUpdateUrgency.Low)
        => _operation?.PotentialUpdates.Any(u => u.Info.Urgency >= urgency) ?? false;

    /// <summary>
    /// Returns the first unmet precondition, where one that needs user confirmation and has it
    /// counts as met. Null means every precondition is satisfied, which is what ExecuteAsync tests.
    /// </summary>
    public IFirmwareUpdatePrecondition GetNextPreconditionToMeet()
        => _operation?.Preconditions.FirstOrDefault(p => !p.IsMet && !(p.RequiresUserConfirmation && p.IsConfirmedByUser))!;

    private IFirmwareUpdateDefinition? FindUpdate(FirmwareType type)
        => _operation?.PotentialUpdates.Where(u => u.Info.Type == type).OrderByDescending(u => u.Info.Version).FirstOrDefault();

    public async Task<FirmwareUpdateResult> ExecuteAsync(IProgress<FirmwareUpdateProgress> progress, CancellationToken cancellationToken)
    {
        // Throws InvalidOperationException when not initialized; this happens outside the try, so
        // it reaches the caller instead of becoming an Error result.
        var operation = Operation;
        if (GetNextPreconditionToMeet() is not null)
        {
            return Finish(FirmwareUpdateResult.PreconditionsAreNotMet);
        }

        // Offers below the model's Urgency are skipped unless the user picked the image by hand.
        // The rest run by ascending UpdateOrder, and OrderBy keeps the offered order for equal
        // values.
        var updates = operation.PotentialUpdates
            .Where(u => u.Info.Urgency >= Urgency || u.Info.IsManualUpdate)
            .OrderBy(u => u.Info.UpdateOrder)
            .ToList();
        if (updates.Count == 0)
        {
            return Finish(FirmwareUpdateResult.UpToDate);
        }

        var overall = FirmwareUpdateResult.Succeeded;
        try
        {
            foreach (var update in updates)
            {
                CurrentlyInstallingUpdate = update;
                var outcome = await InstallAsync(update, progress, cancellationToken).ConfigureAwait(false);
                // Keeps the largest FirmwareUpdateResult value seen, starting from Succeeded, so
                // the combined result is never below any single update's outcome.
                if (outcome > overall) overall = outcome;
            }

            await operation.RefreshAsync().ConfigureAwait(false);
            return Finish(overall);
        }
        catch (OperationCanceledException)
        {
            // Any OperationCanceledException ends here: the caller's token, a step timeout the
            // definition honours, or an AbortedSafe finish. Updates after the failing one are not
            // installed.
            return Finish(FirmwareUpdateResult.Canceled);
        }
        catch (Exception e)
        {
            _logger.LogError(e, "Firmware update of {Device} failed", operation.DeviceName);
            return Finish(FirmwareUpdateResult.Error);
        }
        finally
        {
            CurrentlyInstallingUpdate = null!;
            // Leaves State alone if Uninitialize ran meanwhile, so an uninitialized model is not
            // reported as Ready.
            if (_operation is not null) State = FirmwareUpdateState.Ready;
        }
    }

    private async Task<FirmwareUpdateResult> InstallAsync(IFirmwareUpdateDefinition update, IProgress<FirmwareUpdateProgress> progress, CancellationToken cancellationToken)
    {
        try
        {
            State = FirmwareUpdateState.Downloading;
            var file = await GetImageAsync(update.Info, cancellationToken).ConfigureAwait(false);

            State = FirmwareUpdateState.Preparing;
            using (var prepare = Limit(update.PrepareTimeout, cancellationToken))
            {
                await update.PrepareAsync(file, prepare.Token).ConfigureAwait(false);
            }

            State = FirmwareUpdateState.Executing;
            // The caller can cancel execution only when the definition allows it; otherwise only
            // ExecuteTimeout can stop it.
            using (var execute = Limit(update.ExecuteTimeout, update.CanCancelExecute ? cancellationToken : CancellationToken.None))
            {
                await update.ExecuteAsync(progress, execute.Token).ConfigureAwait(false);
            }

            State = FirmwareUpdateState.Finishing;
            // Finishing ignores the caller's token and is bounded only by FinishTimeout, so a
            // cancel request at this point does not cut it short.
            using var finish = Limit(update.FinishTimeout, CancellationToken.None);
            var finished = await update.FinishAsync(finish.Token).ConfigureAwait(false);
            _logger.LogInformation("Firmware {Type} {Version} installed: {Result}", update.Info.Type, update.Info.Version, finished);
            // A success value and its device-requested action map to the same result, e.g. Unplug
            // becomes SucceededWithReplugRequired. AbortedSafe throws so that ExecuteAsync reports
            // Canceled, and any other value counts as plain success.
            return finished switch
            {
                UpdateFinishResult.SucceededWithReplugRequired or UpdateFinishResult.Unplug => FirmwareUpdateResult.SucceededWithReplugRequired,
                UpdateFinishResult.SucceededWithPowerCycleRequired or UpdateFinishResult.ShutdownDevice => FirmwareUpdateResult.SucceededWithPowerCycleRequired,
                UpdateFinishResult.SucceededWithRebootRequired or UpdateFinishResult.RestartHost => FirmwareUpdateResult.SucceededWithRebootRequired,
                UpdateFinishResult.SucceededWithColdBootRequired or UpdateFinishResult.ColdBoot => FirmwareUpdateResult.SucceededWithColdBootRequired,
                UpdateFinishResult.AbortedSafe => throw new OperationCanceledException("The device aborted the update safely."),
                _ => FirmwareUpdateResult.Succeeded,
            };
        }
        finally
        {
            try
            {
                // Runs after success, failure or cancellation alike; its own exception is only
                // logged, so it cannot replace the install's result or exception.
                await update.CleanupAsync().ConfigureAwait(false);
            }
            catch (Exception e)
            {
                _logger.LogWarning(e, "Cleaning up after firmware {Type} failed", update.Info.Type);
            }
        }
    }

    private async Task<string> GetImageAsync(FirmwareUpdateInfo info, CancellationToken cancellationToken)
    {
        if (!string.IsNullOrEmpty(info.FilePath))
        {
            return info.FilePath;
        }

        if (info.DownloadUri is null)
        {
            throw new InvalidOperationException($"Firmware {info} has neither a file nor a download address.");
        }

        // Without a DownloadFilePath the image goes to a temp folder, named from type, version and
        // the address's extension; e.g. version 1.2.3 and an address ending in fw.bin give
        // <type>-1.2.3.bin.
        var target = info.DownloadFilePath
                     ?? Path.Combine(Path.GetTempPath(), "ObvotoFirmware", $"{info.Type}-{info.Version}{Path.GetExtension(info.DownloadUri.LocalPath)}");
        Directory.CreateDirectory(Path.GetDirectoryName(target)!);
        // The download goes into a .part file that is renamed only after the copy completed, so
        // the target never holds a partial image; the using block closes the file before the move.
        var partial = target + ".part";
        using (var response = await _httpClient.GetAsync(info.DownloadUri, HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false))
        {
            response.EnsureSuccessStatusCode();
            await using var source = await response.Content.ReadAsStreamAsync(cancellationToken).ConfigureAwait(false);
            await using var destination = File.Create(partial);
            await source.CopyToAsync(destination, cancellationToken).ConfigureAwait(false);
        }

        File.Move(partial, target, overwrite: true);
        return target;
    }

    private static CancellationTokenSource Limit(TimeSpan timeout, CancellationToken token)
    {
        var cts = CancellationTokenSource.CreateLinkedTokenSource(token);
        // A zero or negative timeout sets no time limit, leaving only the linked token.
        if (timeout > TimeSpan.Zero) cts.CancelAfter(timeout);
        return cts;
    }

    private FirmwareUpdateResult Finish(FirmwareUpdateResult result)
    {
        LastUpdateResult = result;
        return result;
    }

    public void Dispose()
    {
        Uninitialize();
        if (_ownsHttpClient) _httpClient.Dispose();
    }
}
