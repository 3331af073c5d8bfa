/*
 * Tracks the installed DisplayLink driver version for one prompter device and offers the
 * DisplayLink installers listed in the update manifest as update candidates, through the
 * IDriverUpdateOperation contract. RefreshAsync probes the installed version at once, raises
 * Updated, then starts a background load of manifest metadata that replaces the candidate list and
 * raises Updated again when it succeeds. Both lists sit behind one lock and leave it only as array
 * copies. After an installer runs, FinishExecuteAsync waits up to two minutes for the prompter's
 * display to enumerate, by checking current state and listening to attachment and display-area
 * events; if the display never shows up it asks for a restart, otherwise it re-probes the
 * installed version and passes on the installer's own result.
 */
using System.Linq;
using System.Threading;
using Obvoto.BaseClasses.Core.DeviceUpdate;
using Obvoto.BaseClasses.Core.DriverUpdate;
using Obvoto.BaseClasses.Core.Helper;
using Obvoto.EGAVDeviceSupport;
using Obvoto.Prompter.Models.Prompter.Display;
using Obvoto.Prompter.Models.Prompter.EGAVDS;
using Obvoto.Prompter.Services;
using Obvoto.Prompter.Services.DeviceSupport;
using Microsoft.Extensions.Logging;

namespace Obvoto.Prompter.Models.DriverUpdate;

internal sealed class DisplayLinkDriverUpdateOperation : IDriverUpdateOperation
{
    /// <summary>
    /// Upper bound on the post-install wait for the prompter display; when it expires the operation
    /// still reports success, but as SuccessWithRestart rather than an error.
    /// </summary>
    private static readonly TimeSpan _postInstallDisplayEnumerationTimeout = TimeSpan.FromMinutes(2);

    private readonly PrompterDeviceInformation _deviceInformation;
    private readonly IDeviceUpdateManager _updateManager;
    private readonly IFactory<ILogger<DefaultDriverUpdateDefinition>> _driverDefinitionLogFactory;
    private readonly ITrustedInstallerExecutorFactory _trustedInstallerExecutorFactory;
    private readonly IPrompterDeviceSupportService _prompterDeviceSupport;
    private readonly IDisplayAreaService _displayAreaService;
    private readonly IPrompterDisplayAttachmentSubscriber _displayAttachmentSubscriber;
    private readonly ILogger<DisplayLinkDriverUpdateOperation> _log;
    /// <summary>
    /// Guards both lists and _potentialUpdateRefreshTask, because the manifest load writes them on
    /// a background task while the properties may be read from elsewhere.
    /// </summary>
    private readonly Lock _stateLock = new();
    private readonly List<DriverInfo> _currentDriverInfos = [];
    private readonly List<IDriverUpdateDefinition> _potentialUpdates = [];
    /// <summary>
    /// Task of the latest background manifest load, kept so that StartPotentialUpdatesRefresh can
    /// tell whether one is still running.
    /// </summary>
    private Task? _potentialUpdateRefreshTask;

    public DisplayLinkDriverUpdateOperation(PrompterDeviceInformation deviceInformation,
                                            IDeviceUpdateManager updateManager,
                                            IFactory<ILogger<DefaultDriverUpdateDefinition>> driverDefinitionLogFactory,
                                            ITrustedInstallerExecutorFactory trustedInstallerExecutorFactory,
                                            IPrompterDeviceSupportService prompterDeviceSupport,
                                            IDisplayAreaService displayAreaService,
                                            IPrompterDisplayAttachmentSubscriber displayAttachmentSubscriber,
                                            ILogger<DisplayLinkDriverUpdateOperation> log)
    {
        _deviceInformation = deviceInformation;
        _updateManager = updateManager;
        _driverDefinitionLogFactory = driverDefinitionLogFactory;
        _trustedInstallerExecutorFactory = trustedInstallerExecutorFactory;
        _prompterDeviceSupport = prompterDeviceSupport;
        _displayAreaService = displayAreaService;
        _displayAttachmentSubscriber = displayAttachmentSubscriber;
        _log = log;
    }

    public event EventHandler? Updated;

    public string DeviceName => _deviceInformation.Name;
    public string DeviceId => _deviceInformation.PrompterDeviceId.SerialNumber;

    public IReadOnlyList<DriverInfo> CurrentDriverInfos
    {
        get
        {
            using Lock.Scope _ = _stateLock.EnterScope();
            // Returns a copy, so callers can enumerate it without holding the lock while a refresh
            // replaces the contents.
            return _currentDriverInfos.ToArray();
        }
    }

    public IReadOnlyList<IDriverUpdateDefinition> PotentialUpdates
    {
        get
        {
            using Lock.Scope _ = _stateLock.EnterScope();
            return _potentialUpdates.ToArray();
        }
    }

    /// <summary>
    /// Completes before the manifest load does, so PotentialUpdates may still hold the previous
    /// list (empty on the first call) when the returned task finishes; the second Updated event
    /// announces the new list.
    /// </summary>
    public Task RefreshAsync()
    {
        _log.LogInformation(
            "Refreshing DisplayLink state for {DeviceName} ({VendorId:X4}:{ProductId:X4})",
            _deviceInformation.Name,
            _deviceInformation.PrompterDeviceId.VendorId,
            _deviceInformation.PrompterDeviceId.ProductId);

        RefreshCurrentDriverInfos();
        Updated?.Invoke(this, EventArgs.Empty);
        StartPotentialUpdatesRefresh();

        return Task.CompletedTask;
    }

    /// <summary>
    /// DisplayLink needs no preparation or cleanup around an install, so this and
    /// CleanupExecuteAsync return completed tasks.
    /// </summary>
    public Task PrepareExecuteAsync(CancellationToken cancellationToken)
    {
        return Task.CompletedTask;
    }

    public Task<UpdateFinishResult?> FinishExecuteAsync(IDriverUpdateDefinition installedUpdate,
                                                        CancellationToken cancellationToken)
    {
        return FinishExecuteInternalAsync(installedUpdate, cancellationToken);
    }

    public Task CleanupExecuteAsync()
    {
        return Task.CompletedTask;
    }

    private void RefreshCurrentDriverInfos()
    {
        // The probe result is built in a local list outside the lock, so the DisplayLinkManager
        // call never runs while _stateLock is held.
        List<DriverInfo> currentDriverInfos = [];
        (var isInstalled, var version) = GetDisplayLinkState();

        _log.LogInformation("DisplayLink version probe: installed={IsInstalled}, {Version}", isInstalled, string.IsNullOrWhiteSpace(version) ? "<empty>" : version);

        if (isInstalled)
        {
            // A true result with a null driverInfo counts as a parse failure; an installed but
            // unparseable version leaves the list empty, the same as not installed.
            if (!DriverVersionParser.TryParse(version, out var driverInfo) || driverInfo is null)
            {
                _log.LogWarning("DisplayLink is installed, but the version string could not be parsed: {Version}", version);
            }
            else
            {
                currentDriverInfos.Add(driverInfo);
                _log.LogInformation("Parsed DisplayLink version: {Version}", driverInfo.DisplayVersion);
            }
        }

        // Clear and refill happen under one lock scope, so readers never see a half-filled list.
        using (_stateLock.EnterScope())
        {
            _currentDriverInfos.Clear();
            _currentDriverInfos.AddRange(currentDriverInfos);
        }
    }

    private (bool IsInstalled, string Version) GetDisplayLinkState()
    {
        // Installed is inferred only from a non-empty version string: null or "" means not
        // installed. The manager is disposed after each probe.
        using var manager = DisplayLinkManager.GetInstance();
        var version = manager.GetDisplayLinkVersion();
        return (!string.IsNullOrEmpty(version), version);
    }

    private async Task<UpdateFinishResult?> FinishExecuteInternalAsync(IDriverUpdateDefinition installedUpdate,
                                                                       CancellationToken cancellationToken)
    {
        (var attached, _, _) = await WaitForPrompterDisplayEnumerationAsync(cancellationToken);
        // A display that never enumerates is not treated as a failure; the caller is told to
        // restart, and the installed version is not re-probed on this path.
        if (!attached)
        {
            _log.LogWarning("Prompter display did not enumerate after DisplayLink installation for {DeviceName}; restart may be required",
                            _deviceInformation.Name);
            return UpdateFinishResult.SuccessWithRestart;
        }

        RefreshCurrentDriverInfos();
        // A null LastExecuteResult on the installed definition defaults to success without
        // restart.
        var finishResult = installedUpdate.LastExecuteResult ?? UpdateFinishResult.SuccessWithoutRestart;
        return finishResult;
    }

    private async Task<(bool Attached, PrompterDeviceInformation DeviceInformation, DisplayAreaInfo DisplayArea)> WaitForPrompterDisplayEnumerationAsync(CancellationToken cancellationToken)
    {
        using var timeoutCts = new CancellationTokenSource(_postInstallDisplayEnumerationTimeout);
        // The linked token fires on either caller cancellation or the two-minute timeout; the
        // catch filter below tells the two apart.
        using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, timeoutCts.Token);

        (PrompterDeviceInformation DeviceInformation, DisplayAreaInfo DisplayArea) GetAttachedDisplayState()
        {
            var deviceInformation = GetCurrentDeviceInformation();
            if (TryFindAttachedDisplay(deviceInformation, out var displayArea))
            {
                return (deviceInformation, displayArea);
            }

            // Falls back to the construction snapshot with DisplayAreaInfo.Default, so callers
            // detect "not found" only through HasIdentity on the area.
            return (_deviceInformation, DisplayAreaInfo.Default);
        }

        // Fast path: the display may already be enumerated, in which case no events are subscribed
        // at all.
        var (currentDeviceInformation, attachedDisplay) = GetAttachedDisplayState();
        if (attachedDisplay.HasIdentity())
        {
            LogDisplayEnumerated(currentDeviceInformation, attachedDisplay);
            return (true, currentDeviceInformation, attachedDisplay);
        }

        // RunContinuationsAsynchronously keeps the awaiting code off the event thread that calls
        // TrySetResult.
        var displayDetectedSource = new TaskCompletionSource<(PrompterDeviceInformation DeviceInformation, DisplayAreaInfo DisplayArea)>(TaskCreationOptions.RunContinuationsAsynchronously);
        void OnDisplayDetected()
        {
            // Events can keep arriving after the first match; once the source is completed, the
            // re-enumeration is skipped. TrySetResult also tolerates two handlers racing to
            // complete it.
            if (displayDetectedSource.Task.IsCompleted)
            {
                return;
            }

            // The event payload is ignored; current state is re-queried, so the result comes from
            // the same lookup the polling path uses.
            var (deviceInformation, displayArea) = GetAttachedDisplayState();
            if (!displayArea.HasIdentity())
            {
                return;
            }

            displayDetectedSource.TrySetResult((deviceInformation, displayArea));
        }

        void OnDisplayAttached(object? sender, PrompterDisplayAttachedEvent attached)
        {
            // Attachment events for other physical prompters are ignored; identity is judged
            // against the construction snapshot, not the freshly enumerated device.
            if (!PrompterDeviceIdentityMatcher.IsSamePhysicalPrompter(attached.DeviceInformation, _deviceInformation))
            {
                return;
            }

            OnDisplayDetected();
        }

        // Any added or updated display area triggers a re-check, whichever display it belongs to.
        void OnDisplayAreaChanged(object? sender, DisplayAreaInfo displayArea) => OnDisplayDetected();

        _displayAttachmentSubscriber.DisplayAttached += OnDisplayAttached;
        _displayAreaService.DisplayAreaAdded += OnDisplayAreaChanged;
        _displayAreaService.DisplayAreaUpdated += OnDisplayAreaChanged;

        try
        {
            (currentDeviceInformation, attachedDisplay) = GetAttachedDisplayState();
            if (attachedDisplay.HasIdentity())
            {
                LogDisplayEnumerated(currentDeviceInformation, attachedDisplay);
                return (true, currentDeviceInformation, attachedDisplay);
            }

            var result = await displayDetectedSource.Task.WaitAsync(linkedCts.Token);
            LogDisplayEnumerated(result.DeviceInformation, result.DisplayArea);
            return (true, result.DeviceInformation, result.DisplayArea);
        }
        catch (OperationCanceledException) when (timeoutCts.IsCancellationRequested)
        {
        }
        finally
        {
            // Handlers are removed on every exit path, including success and caller cancellation,
            // so no wait leaves subscriptions behind.
            _displayAreaService.DisplayAreaUpdated -= OnDisplayAreaChanged;
            _displayAreaService.DisplayAreaAdded -= OnDisplayAreaChanged;
            _displayAttachmentSubscriber.DisplayAttached -= OnDisplayAttached;
        }

        // Reached only after the timeout was swallowed above; if the caller's token was also
        // cancelled by then, cancellation wins over the not-attached result. Caller cancellation
        // alone propagates from the await, because the catch filter is false.
        cancellationToken.ThrowIfCancellationRequested();
        return (false, _deviceInformation, DisplayAreaInfo.Default);
    }

    private void LogDisplayEnumerated(PrompterDeviceInformation deviceInformation, DisplayAreaInfo displayArea)
    {
        _log.LogInformation("Prompter display enumerated after DisplayLink installation for {DeviceName}: uniqueId={UniqueId}, display={DisplayDeviceId}, szDevice={SzDevice}",
                            deviceInformation.Name,
                            deviceInformation.PrompterIdentity.UniqueId,
                            displayArea.DisplayDeviceId,
                            displayArea.SzDevice);
    }

    /// <summary>
    /// Matches on vendor id, product id and serial number, the serial compared case-insensitively.
    /// </summary>
    private PrompterDeviceInformation GetCurrentDeviceInformation()
    {
        // Prefer the freshly enumerated device state. Fall back to the operation's
        // construction snapshot only if the device cannot be found.
        return _prompterDeviceSupport.EnumerateDevices()
                   .FirstOrDefault(device => device.PrompterDeviceId.ProductId == _deviceInformation.PrompterDeviceId.ProductId
                                             && device.PrompterDeviceId.VendorId == _deviceInformation.PrompterDeviceId.VendorId
                                             && string.Equals(device.PrompterDeviceId.SerialNumber,
                                                              _deviceInformation.PrompterDeviceId.SerialNumber,
                                                              StringComparison.OrdinalIgnoreCase))
               ?? _deviceInformation;
    }

    private bool TryFindAttachedDisplay(PrompterDeviceInformation deviceInformation,
                                        out DisplayAreaInfo displayAreaInfo)
    {
        displayAreaInfo = DisplayAreaInfo.Default;

        // Only the first matching area is considered; if it has no identity the method returns
        // false without looking at later areas.
        var displayArea = _displayAreaService.DisplayAreas.Values
                                             .FirstOrDefault(area => PrompterDisplayAttachmentMatcher.IsDisplayAttachedToDevice(deviceInformation, area));
        if (displayArea is null)
        {
            return false;
        }

        displayAreaInfo = displayArea;
        return displayAreaInfo.HasIdentity();
    }

    private void StartPotentialUpdatesRefresh()
    {
        using (_stateLock.EnterScope())
        {
            // A refresh requested while a load is still running is dropped rather than queued, so
            // the running load's result stands.
            if (_potentialUpdateRefreshTask is { IsCompleted: false })
            {
                return;
            }

            // Assigned inside the lock, so the completed-check and the start are atomic when
            // RefreshAsync is called concurrently.
            _potentialUpdateRefreshTask = RefreshPotentialUpdatesInBackgroundAsync();
        }
    }

    private async Task RefreshPotentialUpdatesInBackgroundAsync()
    {
        try
        {
            var potentialUpdates = await LoadPotentialUpdatesAsync();

            using (_stateLock.EnterScope())
            {
                _potentialUpdates.Clear();
                _potentialUpdates.AddRange(potentialUpdates);
            }

            // CurrentDriverInfos takes the lock again and counts installed versions as they are at
            // log time.
            _log.LogInformation("DisplayLink update metadata refresh completed for {DeviceName}: installedVersions={InstalledVersionCount}, potentialUpdates={PotentialUpdateCount}",
                                _deviceInformation.Name,
                                CurrentDriverInfos.Count,
                                potentialUpdates.Count);
            Updated?.Invoke(this, EventArgs.Empty);
        }
        catch (Exception ex)
        {
            // Any failure is logged and swallowed: both lists keep their previous contents, no
            // Updated is raised, and the task completes normally so the next refresh can start.
            _log.LogWarning(ex,
                            "Failed to refresh DisplayLink update metadata in the background for {DeviceName}",
                            _deviceInformation.Name);
        }
    }

    private async Task<List<IDriverUpdateDefinition>> LoadPotentialUpdatesAsync()
    {
        List<IDriverUpdateDefinition> potentialUpdates = [];

        var manualUpdateResult = await _updateManager.GetDeviceUpdatesAsync(new DeviceUpdateConfiguration());
        // A failed outcome or missing data returns an empty list, which the caller still applies,
        // clearing any earlier candidates.
        if (manualUpdateResult.Outcome != DeviceUpdateOutcome.Success || manualUpdateResult.UpdateData is null)
        {
            _log.LogWarning("Failed to retrieve DisplayLink updates for {DeviceName}: {ErrorMessage}",
                            _deviceInformation.Name,
                            manualUpdateResult.ErrorMessage);
            return potentialUpdates;
        }

        // The manifest is filtered down to entries for this device's vendor and product ids.
        var matchingDrivers = _updateManager.GetDriversForHardwareDevice(_deviceInformation.PrompterDeviceId.VendorId,
                                                                         _deviceInformation.PrompterDeviceId.ProductId,
                                                                         manualUpdateResult.UpdateData);
        _log.LogInformation("DisplayLink manifest entries for {DeviceName} ({VendorId:X4}:{ProductId:X4}): {DriverCount}",
                            _deviceInformation.Name,
                            _deviceInformation.PrompterDeviceId.VendorId,
                            _deviceInformation.PrompterDeviceId.ProductId,
                            matchingDrivers.Count);

        foreach (var matchingDriver in matchingDrivers)
        {
            // Entries with unparseable versions are skipped one by one, leaving the rest of the
            // manifest usable.
            if (!DriverVersionParser.TryParse(matchingDriver.Version, out var driverInfo) || driverInfo is null)
            {
                _log.LogWarning("Skipping DisplayLink manifest entry for {DeviceName} because the version string could not be parsed: {Version}",
                                _deviceInformation.Name,
                                matchingDriver.Version);
                continue;
            }

            // Every candidate is marked High urgency. A blank URL yields a null DownloadUri; a
            // non-blank malformed URL makes the Uri constructor throw, which ends the whole load
            // and lands in the background method's catch.
            var updateInfo = new DriverUpdateInfo(driverInfo.Version)
            {
                Urgency = DriverUpdateUrgency.High,
                DownloadUri = string.IsNullOrWhiteSpace(matchingDriver.DownloadUrl) ? null : new Uri(matchingDriver.DownloadUrl),
                FilePath = null,
                DisplayVersion = driverInfo.DisplayVersion
            };

            // Missing manifest values default to 300 seconds install duration and no restart; each
            // definition gets its own logger from the factory.
            potentialUpdates.Add(new DefaultDriverUpdateDefinition(
                updateInfo,
                TimeSpan.FromSeconds(matchingDriver.InstallDurationInSeconds ?? 300),
                matchingDriver.CommandLineParameters,
                matchingDriver.RequiresRestart ?? false,
                _driverDefinitionLogFactory.Create(),
                _trustedInstallerExecutorFactory));

            _log.LogInformation("Queued DisplayLink manifest update for {DeviceName}: version={Version} url={Url}",
                                _deviceInformation.Name,
                                updateInfo.DisplayVersion,
                                matchingDriver.DownloadUrl);
        }

        return potentialUpdates;
    }
}
