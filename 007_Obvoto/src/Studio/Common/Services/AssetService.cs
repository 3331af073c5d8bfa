/*
 * Keeps the device-support layer's asset manifest current. A cached manifest can be applied at
 * startup, or a fresh one fetched, and either path raises ManifestApplied once the support service
 * accepts it with EGAVDS_OK. Both paths catch and log every exception instead of throwing, so
 * callers learn of success only through the event. The constructor subscribes to settings changes,
 * and a release-channel change starts a background refresh. File availability requests are passed
 * straight to the update manager.
 */
namespace Obvoto.Studio.Common.Services;

using System;
using System.Threading;
using System.Threading.Tasks;
using Obvoto.BaseClasses.Core.DeviceUpdate;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.Core.Wrapper;
using Obvoto.EGAVDeviceSupport;
using Microsoft.Extensions.Logging;

public sealed class AssetService : IAssetService
{
    private readonly ISettingsService _settingsService;
    private readonly IDeviceUpdateManager _deviceUpdateManager;
    private readonly IDeviceSupportService _deviceSupportService;
    private readonly ITaskWrapper _task;
    private readonly ILogger<AssetService> _log;

    public event EventHandler? ManifestApplied;

    public AssetService(ISettingsService settingsService,
                        IDeviceUpdateManager deviceUpdateManager,
                        IDeviceSupportService deviceSupportService,
                        ITaskWrapper task,
                        ILogger<AssetService> log)
    {
        _settingsService = settingsService;
        _deviceUpdateManager = deviceUpdateManager;
        _deviceSupportService = deviceSupportService;
        _task = task;
        _log = log;

        // Subscribing in the constructor means release-channel refreshes work from construction
        // onward, with no separate start call.
        _settingsService.Changed += OnSettingsChanged;
    }

    public void LoadCachedManifest()
    {
        try
        {
            var cachedManifest = _deviceUpdateManager.GetCachedDeviceUpdateManifest();
            // A blank or whitespace cache is treated as nothing stored and skipped without a
            // warning or event.
            if (string.IsNullOrWhiteSpace(cachedManifest))
            {
                return;
            }

            var result = _deviceSupportService.EGAVDS_SetAssetManifest(cachedManifest);
            // Only EGAVDS_OK counts as applied; any other result code is logged and no event is
            // raised.
            if (result == EGAVDSResult.EGAVDS_OK)
            {
                _log.LogInformation("Loaded cached device asset manifest");
                ManifestApplied?.Invoke(this, EventArgs.Empty);
            }
            else
            {
                _log.LogWarning("Failed to load cached device asset manifest ({Result})", result);
            }
        }
        catch (Exception ex)
        {
            _log.LogWarning(ex, "Failed to load cached device asset manifest");
        }
    }

    public async Task RefreshManifestAsync(CancellationToken cancellationToken = default)
    {
        try
        {
            var configuration = new DeviceUpdateConfiguration();

            var manifestResult = await _deviceUpdateManager.GetDeviceUpdateManifestAsync(configuration, cancellationToken);
            // A non-success outcome and a success with empty JSON are both treated as failure. In
            // the second case ErrorMessage may carry nothing useful.
            if (manifestResult.Outcome != DeviceUpdateOutcome.Success || string.IsNullOrWhiteSpace(manifestResult.RawJson))
            {
                _log.LogWarning("Failed to refresh device asset manifest: {ErrorMessage}", manifestResult.ErrorMessage);
                return;
            }

            var result = _deviceSupportService.EGAVDS_SetAssetManifest(manifestResult.RawJson);
            if (result != EGAVDSResult.EGAVDS_OK)
            {
                _log.LogWarning("Failed to apply refreshed device asset manifest ({Result})", result);
                return;
            }

            _log.LogInformation("Refreshed device asset manifest");
            // The event fires on whatever thread ran the refresh, which for a settings-triggered
            // refresh is the one started by the task wrapper.
            ManifestApplied?.Invoke(this, EventArgs.Empty);
        }
        catch (Exception ex)
        {
            _log.LogWarning(ex, "Failed to refresh device asset manifest");
        }
    }

    public async Task<bool> EnsureFileAvailableAsync(string filePath, string downloadUrl, string? sha256, CancellationToken cancellationToken = default)
        => await _deviceUpdateManager.EnsureAssetFileAvailableAsync(filePath, downloadUrl, sha256, cancellationToken);

    private void OnSettingsChanged(object? sender, (string, string) setting)
    {
        // Only the release-channel setting triggers a refresh; every other settings change is
        // ignored.
        if (!CommonSettings.ReleaseChannel.Equals(setting))
        {
            return;
        }

        _log.LogInformation("Release channel changed, refreshing device asset manifest");
        // The task is discarded on purpose. RefreshManifestAsync catches and logs its own
        // exceptions, and it runs without a cancellation token.
        _ = _task.Run(() => RefreshManifestAsync());
    }
}
