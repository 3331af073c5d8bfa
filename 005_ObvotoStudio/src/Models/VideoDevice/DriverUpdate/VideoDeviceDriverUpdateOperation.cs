/*
 * Answers two questions about a device's driver, which version is installed and which manifest
 * drivers are offered, and runs the device side of an install. RefreshAsync reads the installed
 * version first, then the offered drivers, swaps both lists in under one lock and then raises
 * Updated. Lookup failures leave a list empty or short instead of throwing; only cancellation
 * escapes the manifest lookup. FinishExecuteAsync ends with a refresh, so after an install the
 * lists show the driver the device now reports.
 */
using Microsoft.Extensions.Logging;
using Obvoto.BaseClasses.Core.DeviceUpdate;
using Obvoto.BaseClasses.Core.DriverUpdate;
using Obvoto.BaseClasses.Core.Helper;
using Obvoto.BaseClasses.Core.Wrapper;
using Obvoto.Studio.Common.Services;

namespace Obvoto.Studio.Models.VideoDevice.DriverUpdate;

/// <summary>
/// The driver of one capture device: the installed version is the one the device reports
/// (<see cref="VideoDeviceInfo.DriverVersion"/>, re-read from the open handle on refresh), the
/// offered ones are the manifest's drivers for the device's vendor and product id. Preparing,
/// finishing and cleaning up an install go through the device model, which keeps the device
/// busy while the driver is replaced and waits for it to come back.
/// </summary>
internal sealed class VideoDeviceDriverUpdateOperation(
    VideoDeviceModel videoDevice,
    IDeviceSupportService deviceSupport,
    IDeviceUpdateManager updateManager,
    IFactory<ILogger<DefaultDriverUpdateDefinition>> driverDefinitionLogFactory,
    ITrustedInstallerExecutorFactory trustedInstallerExecutorFactory,
    ITaskWrapper task,
    ILogger<VideoDeviceDriverUpdateOperation> log
    ) : IDriverUpdateOperation
{
    /// <summary>
    /// Guards the two lists. They are only ever replaced whole, never changed in place, so handing
    /// out the reference under the lock is enough.
    /// </summary>
    private readonly Lock _stateLock = new();
    private IReadOnlyList<DriverInfo> _currentDriverInfos = [];
    private IReadOnlyList<IDriverUpdateDefinition> _potentialUpdates = [];

    public event EventHandler? Updated;

    public string DeviceName => videoDevice.Info.Name;

    public string DeviceId => videoDevice.Info.SettingsKey;

    public IReadOnlyList<DriverInfo> CurrentDriverInfos
    {
        get
        {
            using var scope = _stateLock.EnterScope();
            return _currentDriverInfos;
        }
    }

    public IReadOnlyList<IDriverUpdateDefinition> PotentialUpdates
    {
        get
        {
            using var scope = _stateLock.EnterScope();
            return _potentialUpdates;
        }
    }

    public async Task RefreshAsync()
    {
        // Both lookups run outside the lock, so slow device or network calls never block the
        // property getters.
        var current = await GetCurrentDriverInfosAsync().ConfigureAwait(false);
        var updates = await LoadPotentialUpdatesAsync().ConfigureAwait(false);

        using (_stateLock.EnterScope())
        {
            _currentDriverInfos = current;
            _potentialUpdates = updates;
        }

        // Raised after the lock is released, so handlers can read both properties without waiting
        // on it.
        Updated?.Invoke(this, EventArgs.Empty);
    }

    public Task PrepareExecuteAsync(CancellationToken cancellationToken)
        => videoDevice.BeginDriverUpdateAsync(cancellationToken);

    public async Task<UpdateFinishResult?> FinishExecuteAsync(IDriverUpdateDefinition installedUpdate, CancellationToken cancellationToken)
    {
        // A null definition throws here, before the device model is touched. A definition with no
        // recorded result is treated as a plain success.
        ArgumentNullException.ThrowIfNull(installedUpdate);

        // The device model knows one restart form; the installer's other restart forms map to it.
        var installerResult = installedUpdate.LastExecuteResult switch
        {
            UpdateFinishResult.SuccessWithRestart or UpdateFinishResult.RestartFollows => UpdateFinishResult.SucceededWithRestartRequired,
            { } result => result,
            null => UpdateFinishResult.Succeeded,
        };

        // The refresh comes after the device model has finished, so the version is read from the
        // device once the new driver is in.
        var finishResult = await videoDevice.CompleteDriverUpdateAsync(installerResult, cancellationToken).ConfigureAwait(false);
        await RefreshAsync().ConfigureAwait(false);
        return finishResult;
    }

    public Task CleanupExecuteAsync() => videoDevice.CleanupDriverUpdateAsync();

    private async Task<IReadOnlyList<DriverInfo>> GetCurrentDriverInfosAsync()
    {
        // The version from the info record is the fallback whenever there is no handle or the
        // native call yields nothing usable.
        var version = videoDevice.Info.DriverVersion;
        if (videoDevice.Handle is { } handle)
        {
            // After an install the open handle reports the new driver; the info record keeps the
            // version it was created with.
            version = await task.Run(() =>
            {
                var result = deviceSupport.GetCurrentCaptureDeviceInfo(handle, out var info);
                // The native info is disposed whether or not the call succeeded. A null info is
                // allowed by using.
                using (info)
                {
                    // A failed call or an empty version keeps the earlier value instead of
                    // clearing it.
                    return result.IsSuccess() && !string.IsNullOrEmpty(info?.pciDriverVersion) ? info.pciDriverVersion : version;
                }
            }).ConfigureAwait(false);
        }

        // No version at all is not logged. It simply yields an empty list.
        if (string.IsNullOrEmpty(version))
        {
            return [];
        }

        if (!DriverVersionParser.TryParse(version, out var driverInfo) || driverInfo is null)
        {
            log.LogWarning("Driver version of {Name} could not be parsed: {Version}", DeviceName, version);
            return [];
        }

        return [driverInfo];
    }

    private async Task<IReadOnlyList<IDriverUpdateDefinition>> LoadPotentialUpdatesAsync()
    {
        var potentialUpdates = new List<IDriverUpdateDefinition>();
        try
        {
            // The manifest lookup gets a fresh default configuration and no cancellation token, so
            // it cannot be cancelled from here.
            var updateResult = await updateManager.GetDeviceUpdatesAsync(new DeviceUpdateConfiguration(), CancellationToken.None).ConfigureAwait(false);
            if (updateResult.Outcome != DeviceUpdateOutcome.Success || updateResult.UpdateData is null)
            {
                log.LogWarning("Failed to retrieve driver updates for {Name}: {ErrorMessage}", DeviceName, updateResult.ErrorMessage);
                return potentialUpdates;
            }

            // Only drivers matching this device's vendor and product id are offered.
            var drivers = updateManager.GetDriversForHardwareDevice(videoDevice.Info.VendorId, videoDevice.Info.ProductId, updateResult.UpdateData);
            foreach (var driver in drivers)
            {
                if (!DriverVersionParser.TryParse(driver.Version, out var driverInfo) || driverInfo is null)
                {
                    log.LogWarning("Skipping driver manifest entry for {Name}: unparsable version {Version}", DeviceName, driver.Version);
                    continue;
                }

                // Every offered driver is optional and has no local file. A blank download URL
                // becomes a null DownloadUri.
                var updateInfo = new DriverUpdateInfo(driverInfo.Version)
                {
                    Urgency = DriverUpdateUrgency.OPTIONAL,
                    DownloadUri = string.IsNullOrWhiteSpace(driver.DownloadUrl) ? null : new Uri(driver.DownloadUrl),
                    FilePath = null,
                    DisplayVersion = driverInfo.DisplayVersion
                };

                // When the manifest gives no value, the expected install duration defaults to 300
                // seconds and no restart is assumed.
                potentialUpdates.Add(new DefaultDriverUpdateDefinition(
                    updateInfo,
                    TimeSpan.FromSeconds(driver.InstallDurationInSeconds ?? 300),
                    driver.CommandLineParameters,
                    driver.RequiresRestart ?? false,
                    driverDefinitionLogFactory.Create(),
                    trustedInstallerExecutorFactory));
            }
        }
        catch (Exception e) when (e is not OperationCanceledException)
        {
            // The list built so far is still returned. For example, if creating the Uri fails on
            // the third driver, the first two stay offered.
            log.LogWarning(e, "Looking up driver updates for {Name} failed", DeviceName);
        }

        return potentialUpdates;
    }
}
