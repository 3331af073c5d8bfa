/*
 * Builds and runs driver updates for one product. DefaultDriverUpdateOperation.RefreshAsync reads
 * the installed version from the Windows uninstall registry, then offers a local installer file
 * and the newer manifest entries from IDeviceUpdateManager, each wrapped in a
 * DefaultDriverUpdateDefinition by CreateDefinition. A caller then runs a definition's
 * ExecuteAsync, which gets the installer through an executor from the factory, starts it, waits
 * for it and maps its exit code to LastExecuteResult. FinishExecuteAsync refreshes the operation
 * and hands that result back. The operation's lists are replaced whole under a lock, so a reader
 * sees either the old snapshot or the new one.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Obvoto.BaseClasses.Core.DeviceUpdate;
using Obvoto.BaseClasses.Core.Helper;

namespace Obvoto.BaseClasses.Core.DriverUpdate;

/// <summary>
/// One installable driver package: fetched (or taken from disk) through the trusted installer
/// executor, whose signature check must pass before the installer runs, then run with the
/// manifest's command line and waited for.
/// </summary>
public class DefaultDriverUpdateDefinition : IDriverUpdateDefinition
{
    /// <summary>Windows installer exit codes that mean success.</summary>
    private const int ErrorSuccessRebootRequired = 3010;
    /// <summary>
    /// 1641 means the installer succeeded and has itself started a restart, so it maps to
    /// RestartFollows rather than SuccessWithRestart.
    /// </summary>
    private const int ErrorSuccessRebootInitiated = 1641;

    private readonly string? _commandLineParameters;
    private readonly ILogger<DefaultDriverUpdateDefinition> _logger;
    private readonly ITrustedInstallerExecutorFactory _executorFactory;

    /// <summary>
    /// The definition holds no download or process state of its own; each ExecuteAsync call creates
    /// a fresh executor, and only LastExecuteResult carries over between calls.
    /// </summary>
    public DefaultDriverUpdateDefinition(
        DriverUpdateInfo info,
        TimeSpan executeTimeout,
        string? commandLineParameters,
        bool requiresRestart,
        ILogger<DefaultDriverUpdateDefinition> logger,
        ITrustedInstallerExecutorFactory trustedInstallerExecutorFactory)
    {
        Info = info ?? throw new ArgumentNullException(nameof(info));
        ExecuteTimeout = executeTimeout;
        _commandLineParameters = commandLineParameters;
        RequiresRestart = requiresRestart;
        _logger = logger ?? throw new ArgumentNullException(nameof(logger));
        _executorFactory = trustedInstallerExecutorFactory ?? throw new ArgumentNullException(nameof(trustedInstallerExecutorFactory));
    }

    public DriverUpdateInfo Info { get; }

    public bool RequiresRestart { get; }

    /// <summary>The download can be cancelled; a running installer is not interrupted.</summary>
    public bool CanCancelExecute => true;

    public TimeSpan ExecuteTimeout { get; }

    public UpdateFinishResult? LastExecuteResult { get; private set; }

    public async Task ExecuteAsync(IProgress<DriverUpdateProgress> progressHandler, CancellationToken cancellationToken)
    {
        // Cleared first, so a call that throws leaves null rather than the result of an earlier
        // run.
        LastExecuteResult = null;
        var executor = _executorFactory.Create();
        ITrustedInstallerPayload payload;
        // A local file takes precedence over a download address when Info has both.
        if (!string.IsNullOrEmpty(Info.FilePath))
        {
            payload = executor.PrepareInstaller(Info.FilePath);
        }
        else if (Info.DownloadUri is { } uri)
        {
            var fileName = Path.GetFileName(uri.LocalPath);
            if (string.IsNullOrEmpty(fileName)) fileName = $"driver-{Info.Version}.exe";
            // The executor reports download progress as a fraction, which becomes a whole percent:
            // 0.437 gives 43.7, which is clamped to 0..100 and truncated to 43; 1.2 gives 100.
            var downloadProgress = new Progress<double>(p =>
                progressHandler?.Report(new DriverUpdateProgress((uint)Math.Clamp(p * 100, 0, 100)) { State = DriverUpdateState.Downloading }));
            payload = await executor.DownloadInstallerAsync(uri, fileName, downloadProgress, cancellationToken).ConfigureAwait(false);
        }
        else
        {
            throw new InvalidOperationException($"Driver update {Info.DisplayVersion} has neither a file nor a download address.");
        }

        // The payload is disposed when the block ends, whether the installer succeeds, fails or
        // times out.
        using (payload)
        {
            // Reported before the installer starts, with cancellation turned off, since the
            // running installer is not interrupted.
            progressHandler?.Report(new DriverUpdateProgress(100u) { State = DriverUpdateState.Executing, IsCancellationEnabled = false });
            var startInfo = new ProcessStartInfo(payload.FilePath, _commandLineParameters ?? string.Empty) { UseShellExecute = false };
            _logger.LogInformation("Running driver installer {File} {Arguments}", payload.FilePath, startInfo.Arguments);
            using var process = executor.StartVerifiedInstaller(startInfo, payload, cancellationToken);

            // A zero or negative ExecuteTimeout means the wait has no limit; otherwise, if the
            // limit passes, the wait throws OperationCanceledException, which reaches the caller
            // as a cancellation.
            using var timeout = new CancellationTokenSource(ExecuteTimeout > TimeSpan.Zero ? ExecuteTimeout : Timeout.InfiniteTimeSpan);
            await process.WaitForExitAsync(timeout.Token).ConfigureAwait(false);

            // Exit code 0 trusts the manifest's RequiresRestart flag, while 3010 forces a restart
            // result whatever that flag says. Any other code maps to null and is turned into an
            // exception below.
            LastExecuteResult = process.ExitCode switch
            {
                0 => RequiresRestart ? UpdateFinishResult.SuccessWithRestart : UpdateFinishResult.SuccessWithoutRestart,
                ErrorSuccessRebootRequired => UpdateFinishResult.SuccessWithRestart,
                ErrorSuccessRebootInitiated => UpdateFinishResult.RestartFollows,
                _ => null,
            };

            if (LastExecuteResult is null)
            {
                throw new InvalidOperationException($"The driver installer ended with exit code {process.ExitCode}.");
            }
        }
    }

    public override string ToString() => Info.DisplayVersion;
}

/// <summary>
/// The driver of one product, found by name in the installed programs and in the device update
/// manifest (<see cref="IDeviceUpdateManager.GetDriversForDevice"/>; subclasses may look up by
/// hardware id instead). Offers manifest versions newer than the installed one (all of them when
/// none is installed or the install is forced), newest first, and a local installer when given.
/// </summary>
public class DefaultDriverUpdateOperation : IDriverUpdateOperation
{
    /// <summary>
    /// The driver name serves as the registry display name, the manifest lookup key, and both
    /// DeviceName and DeviceId.
    /// </summary>
    private readonly string _driverName;
    private readonly bool _forceDriverInstall;
    private readonly Version? _currentAppVersion;
    private readonly IDeviceUpdateManager _updateManager;
    private readonly ILogger<DefaultDriverUpdateOperation> _logger;
    private readonly IFactory<ILogger<DefaultDriverUpdateDefinition>> _logFactory;
    private readonly ITrustedInstallerExecutorFactory _executorFactory;
    private readonly string? _localDriverPath;
    private readonly object _lock = new();
    private IReadOnlyList<DriverInfo> _currentDriverInfos = [];
    private IReadOnlyList<IDriverUpdateDefinition> _potentialUpdates = [];

    public DefaultDriverUpdateOperation(
        string driverName,
        bool forceDriverInstall,
        Version? currentAppVersion,
        IDeviceUpdateManager updateManager,
        ILogger<DefaultDriverUpdateOperation> logger,
        IFactory<ILogger<DefaultDriverUpdateDefinition>> logFactory,
        ITrustedInstallerExecutorFactory trustedInstallerExecutorFactory,
        string? localDriverPath = null)
    {
        _driverName = driverName ?? throw new ArgumentNullException(nameof(driverName));
        _forceDriverInstall = forceDriverInstall;
        _currentAppVersion = currentAppVersion;
        _updateManager = updateManager ?? throw new ArgumentNullException(nameof(updateManager));
        _logger = logger ?? throw new ArgumentNullException(nameof(logger));
        _logFactory = logFactory ?? throw new ArgumentNullException(nameof(logFactory));
        _executorFactory = trustedInstallerExecutorFactory ?? throw new ArgumentNullException(nameof(trustedInstallerExecutorFactory));
        _localDriverPath = localDriverPath;
    }

    public event EventHandler? Updated;

    public string DeviceName => _driverName;

    public string DeviceId => _driverName;

    /// <summary>
    /// Both getters return the list reference taken under the lock; RefreshAsync never changes a
    /// published list, it only replaces it.
    /// </summary>
    public IReadOnlyList<DriverInfo> CurrentDriverInfos { get { lock (_lock) return _currentDriverInfos; } }

    public IReadOnlyList<IDriverUpdateDefinition> PotentialUpdates { get { lock (_lock) return _potentialUpdates; } }

    public async Task RefreshAsync()
    {
        // Null when the product is not found in the registry, which makes every offered version
        // count as an update.
        var installed = GetDriverInstallerVersionFromSystemInfo(_driverName, _logger);
        var current = installed is null ? new List<DriverInfo>() : [new DriverInfo(installed)];
        var updates = new List<IDriverUpdateDefinition>();

        // A local installer is offered only when its product version, or failing that its file
        // version, parses. It must also be newer than the installed version, unless the install is
        // forced or nothing is installed. It always gets High urgency.
        if (!string.IsNullOrEmpty(_localDriverPath) && File.Exists(_localDriverPath))
        {
            var fileVersion = FileVersionInfo.GetVersionInfo(_localDriverPath);
            if (DriverVersionParser.TryParse(fileVersion.ProductVersion ?? fileVersion.FileVersion, out var local)
                && (_forceDriverInstall || installed is null || local.Version > installed))
            {
                updates.Add(CreateDefinition(new DriverUpdateInfo(local.Version) { FilePath = _localDriverPath, DisplayVersion = local.DisplayVersion, Urgency = DriverUpdateUrgency.High }, null));
            }
        }

        // Failure to fetch the manifest, other than cancellation, is only logged: the local
        // installer and the installed version found above are still published.
        try
        {
            var result = await _updateManager.GetDeviceUpdatesAsync(new DeviceUpdateConfiguration { CurrentAppVersion = _currentAppVersion }).ConfigureAwait(false);
            if (result.Outcome == DeviceUpdateOutcome.Success && result.UpdateData is { } data)
            {
                foreach (var details in GetDriverDetailsFromManifest(_updateManager, data) ?? [])
                {
                    if (!DriverVersionParser.TryParse(details.Version, out var offered)) continue;
                    // Without force, an entry equal to or older than the installed version is
                    // skipped; with nothing installed, every parsable entry is kept.
                    if (!_forceDriverInstall && installed is not null && offered.Version <= installed) continue;
                    Uri? download = string.IsNullOrWhiteSpace(details.DownloadUrl) ? null : new Uri(details.DownloadUrl);
                    // Entries without a download address are dropped, since a definition needs
                    // either a file or an address.
                    if (download is null) continue;
                    // Urgency is High when nothing is installed and Normal when this replaces an
                    // installed version.
                    updates.Add(CreateDefinition(
                        new DriverUpdateInfo(offered.Version) { DownloadUri = download, DisplayVersion = offered.DisplayVersion, Urgency = installed is null ? DriverUpdateUrgency.High : DriverUpdateUrgency.Normal },
                        details));
                }
            }
            else
            {
                _logger.LogWarning("No device update manifest for {Driver}: {Outcome} {Error}", _driverName, result.Outcome, result.ErrorMessage);
            }
        }
        catch (Exception e) when (e is not OperationCanceledException)
        {
            _logger.LogWarning(e, "Looking up driver updates for {Driver} failed", _driverName);
        }

        lock (_lock)
        {
            _currentDriverInfos = current;
            // Newest first, e.g. offered 2.0, 2.3 and 2.1 are stored as 2.3, 2.1, 2.0.
            _potentialUpdates = updates.OrderByDescending(u => u.Info.Version).ToList();
        }

        // Raised outside the lock, after both lists are in place, so handlers read the new
        // snapshot.
        Updated?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>
    /// Without manifest details, as for the local installer, the install may take up to 300 seconds
    /// and needs no restart.
    /// </summary>
    private DefaultDriverUpdateDefinition CreateDefinition(DriverUpdateInfo info, DriverDetails? details)
        => new(info,
               TimeSpan.FromSeconds(details?.InstallDurationInSeconds ?? 300),
               details?.CommandLineParameters,
               details?.RequiresRestart ?? false,
               _logFactory.Create(),
               _executorFactory);

    /// <summary>The manifest entries for this driver; by default looked up by driver name.</summary>
    protected virtual IReadOnlyList<DriverDetails>? GetDriverDetailsFromManifest(IDeviceUpdateManager updateManager, UpdateJsonModel updateData)
        => updateManager.GetDriversForDevice(_driverName, updateData);

    public virtual Task PrepareExecuteAsync(CancellationToken cancellationToken) => Task.CompletedTask;

    /// <summary>
    /// Refreshing here makes CurrentDriverInfos reflect the version the installer just put in
    /// place.
    /// </summary>
    public virtual async Task<UpdateFinishResult?> FinishExecuteAsync(IDriverUpdateDefinition installedUpdate, CancellationToken cancellationToken)
    {
        ArgumentNullException.ThrowIfNull(installedUpdate);
        await RefreshAsync().ConfigureAwait(false);
        return installedUpdate.LastExecuteResult;
    }

    public virtual Task CleanupExecuteAsync() => Task.CompletedTask;

    /// <summary>
    /// The version of the installed program whose display name is <paramref name="productName"/>,
    /// from the Windows "Uninstall" registry (machine, both views, and user); null when it is not
    /// installed or not on Windows.
    /// </summary>
    public static Version? GetDriverInstallerVersionFromSystemInfo(string productName, ILogger log)
    {
        // Returns null off Windows before any registry call; a blank product name matches nothing.
        if (!OperatingSystem.IsWindows() || string.IsNullOrWhiteSpace(productName))
        {
            return null;
        }

        const string UninstallKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall";
        Version? best = null;
        try
        {
            // All three locations are searched and the highest parsable version wins. For example,
            // "2.1" in the 64-bit view and "2.0" in the 32-bit view give 2.1.
            foreach (var (hive, view) in new[]
                     {
                         (Microsoft.Win32.RegistryHive.LocalMachine, Microsoft.Win32.RegistryView.Registry64),
                         (Microsoft.Win32.RegistryHive.LocalMachine, Microsoft.Win32.RegistryView.Registry32),
                         (Microsoft.Win32.RegistryHive.CurrentUser, Microsoft.Win32.RegistryView.Default),
                     })
            {
                using var root = Microsoft.Win32.RegistryKey.OpenBaseKey(hive, view);
                using var uninstall = root.OpenSubKey(UninstallKey);
                if (uninstall is null) continue;
                foreach (var name in uninstall.GetSubKeyNames())
                {
                    using var entry = uninstall.OpenSubKey(name);
                    // The registry display name is trimmed and compared without regard to case, so
                    // " Foo Driver " matches "foo driver".
                    if (entry?.GetValue("DisplayName") is not string displayName
                        || !string.Equals(displayName.Trim(), productName, StringComparison.OrdinalIgnoreCase))
                    {
                        continue;
                    }

                    if (DriverVersionParser.TryParse(entry.GetValue("DisplayVersion") as string, out var info)
                        && (best is null || info.Version > best))
                    {
                        best = info.Version;
                    }
                }
            }
        }
        catch (Exception e) when (e is System.Security.SecurityException or UnauthorizedAccessException or IOException)
        {
            log?.LogWarning(e, "Reading the installed version of {Product} failed", productName);
        }

        return best;
    }
}
