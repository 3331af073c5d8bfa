/*
 * Tracks the installed DisplayLink driver version and the manifest-offered updates for one
 * prompter device, and brackets an install with a device operation. RefreshAsync probes the
 * installed version synchronously and raises Updated. It then starts a background manifest load
 * that replaces the potential-update list and raises Updated again. PrepareExecuteAsync opens a
 * device operation and stores its end action, which FinishExecuteAsync or CleanupExecuteAsync runs
 * once. After an install, finishing waits up to two minutes for the prompter display to reappear
 * before re-reading the installed version. Both lists share one lock and are handed out as copies.
 */
namespace Obvoto.Prompter.Models.DriverUpdate;

using Obvoto.BaseClasses.Core.DeviceUpdate;
using Obvoto.BaseClasses.Core.DriverUpdate;
using Obvoto.BaseClasses.Core.Helper;
using Obvoto.EGAVDeviceSupport;
using Obvoto.Prompter.Models.Prompter.EGAVDS;
using Obvoto.Prompter.Services.DeviceSupport;
using Microsoft.Extensions.Logging;
using System;
using System.Buffers;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

internal sealed class DisplayLinkDriverUpdateOperation(
    PrompterDeviceInformation deviceInformation,
    IDeviceUpdateManager updateManager,
    IFactory<ILogger<DefaultDriverUpdateDefinition>> driverDefinitionLogFactory,
    ITrustedInstallerExecutorFactory trustedInstallerExecutorFactory,
    IPrompterDeviceSupportService prompterDeviceSupport,
    IPrompterDisplayAttachmentSubscriber displayAttachmentSubscriber,
    ILogger<DisplayLinkDriverUpdateOperation> log
    ) : IDriverUpdateOperation
{
  /// <summary>
  /// Upper bound for WaitForPrompterDisplayAsync; if it elapses without the display returning,
  /// finishing reports RestartFollows.
  /// </summary>
  private static readonly TimeSpan _postInstallDisplayEnumerationTimeout = TimeSpan.FromMinutes(2);
  /// <summary>
  /// Guards both lists and the refresh task field; the public getters return snapshots, so callers
  /// never enumerate a list during a concurrent Clear/AddRange.
  /// </summary>
  private readonly Lock _stateLock = new();
  private readonly List<DriverInfo> _currentDriverInfos = [];
  private readonly List<IDriverUpdateDefinition> _potentialUpdates = [];
  /// <summary>
  /// Holds the latest background manifest load, used to avoid starting a second one while it is
  /// still running.
  /// </summary>
  private Task? _potentialUpdateRefreshTask;
  /// <summary>
  /// Dispose action of the device operation opened in PrepareExecuteAsync; swapped to null before
  /// being invoked so it runs once.
  /// </summary>
  private Action? _endDeviceOperation;

  public event EventHandler? Updated;

  public string DeviceName => deviceInformation.Name;

  public string DeviceId => deviceInformation.PrompterDeviceId.SerialNumber;

  public IReadOnlyList<DriverInfo> CurrentDriverInfos
  {
    get
    {
      using var scope = _stateLock.EnterScope();
      // The collection expression copies the list while the lock is held.
      return [.. _currentDriverInfos];
    }
  }

  public IReadOnlyList<IDriverUpdateDefinition> PotentialUpdates
  {
    get
    {
      using var scope = _stateLock.EnterScope();
      return [.. _potentialUpdates];
    }
  }

  public Task RefreshAsync()
  {
    log.LogInformation(
        "Refreshing DisplayLink state for {DeviceName} ({VendorId:X4}:{ProductId:X4})",
        deviceInformation.Name,
        deviceInformation.PrompterDeviceId.VendorId,
        deviceInformation.PrompterDeviceId.ProductId);

    this.RefreshCurrentDriverInfos();
    // Updated fires here with the fresh installed version ahead of the slower manifest load, and
    // fires again from the background task when that load succeeds.
    this.Updated?.Invoke(this, EventArgs.Empty);
    // Not awaited: RefreshAsync completes before the potential updates are known.
    this.StartPotentialUpdatesRefresh();
    return Task.CompletedTask;
  }

  public Task PrepareExecuteAsync(CancellationToken cancellationToken)
  {
    // Ends any operation left from an earlier prepare so it is not lost when the field is
    // overwritten.
    this.EndDeviceOperation();
    this._endDeviceOperation = prompterDeviceSupport
        .BeginDeviceOperation(deviceInformation.PrompterDeviceId)
        .Dispose;

    return Task.CompletedTask;
  }

  public async Task<UpdateFinishResult?> FinishExecuteAsync(
      IDriverUpdateDefinition installedUpdate,
      CancellationToken cancellationToken)
  {
    try
    {
      return await FinishExecuteInternalAsync(installedUpdate, cancellationToken);
    }
    finally
    {
      // Runs even when the wait throws or is cancelled, so the device operation does not stay
      // open.
      this.EndDeviceOperation();
    }
  }

  public Task CleanupExecuteAsync()
  {
    this.EndDeviceOperation();
    return Task.CompletedTask;
  }

  private void EndDeviceOperation()
  {
    // Exchange makes repeated or concurrent calls, such as finish followed by cleanup, invoke the
    // stored action only once.
    var endDeviceOperation = Interlocked.Exchange(ref this._endDeviceOperation, null);
    endDeviceOperation?.Invoke();
  }

  private void RefreshCurrentDriverInfos()
  {
    var driverInfos = new List<DriverInfo>();
    var (isInstalled, version) = this.GetDisplayLinkState();
    log.LogInformation("DisplayLink version probe: installed={IsInstalled}, {Version}", isInstalled, string.IsNullOrWhiteSpace(version) ? "<empty>" : version);

    // A null or empty version means not installed; an unparseable version leaves the list empty
    // and only logs a warning.
    if (isInstalled)
    {
      if (!DriverVersionParser.TryParse(version, out var driverInfo) || driverInfo is null)
      {
        log.LogWarning("DisplayLink is installed, but the version string could not be parsed: {Version}", version);
      }
      else
      {
        driverInfos.Add(driverInfo);
        log.LogInformation("Parsed DisplayLink version: {Version}", driverInfo.DisplayVersion);
      }
    }

    // The list is built outside the lock and swapped in, so readers see either the old or the new
    // contents, never a partial list.
    using var scope = _stateLock.EnterScope();
    _currentDriverInfos.Clear();
    _currentDriverInfos.AddRange(driverInfos);
  }

  private (bool IsInstalled, string? Version) GetDisplayLinkState()
  {
    using var displayLinkManager = DisplayLinkManager.GetInstance();
    var version = displayLinkManager.GetDisplayLinkVersion();
    // Installed is inferred only from a non-empty version string.
    return (!string.IsNullOrEmpty(version), version);
  }

  private async Task<UpdateFinishResult?> FinishExecuteInternalAsync(
      IDriverUpdateDefinition installedUpdate,
      CancellationToken cancellationToken)
  {
    // Only the internal timeout maps to RestartFollows; caller cancellation propagates as
    // OperationCanceledException.
    if (!await this.WaitForPrompterDisplayAsync(cancellationToken))
    {
      log.LogWarning(
          "Prompter display did not enumerate after DisplayLink installation for {DeviceName}; restart may be required",
          deviceInformation.Name);
      return UpdateFinishResult.RestartFollows;
    }

    this.RefreshCurrentDriverInfos();
    // Falls back to the default UpdateFinishResult when the definition recorded no result.
    return installedUpdate.LastExecuteResult.GetValueOrDefault();
  }

  private async Task<bool> WaitForPrompterDisplayAsync(CancellationToken cancellationToken)
  {
    using var timeoutCts = new CancellationTokenSource(_postInstallDisplayEnumerationTimeout);
    using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, timeoutCts.Token);

    var prompterDeviceId = deviceInformation.PrompterDeviceId;
    // RunContinuationsAsynchronously keeps the awaiting code off the thread that raises
    // DisplayAttached.
    var attached = new TaskCompletionSource(TaskCreationOptions.RunContinuationsAsynchronously);
    void OnDisplayAttached(object? sender, PrompterDisplayAttachedEvent e)
    {
      if (e.DeviceInformation.PrompterDeviceId.IsSamePhysicalDevice(prompterDeviceId))
      {
        attached.TrySetResult();
      }
    }

    // Subscribing before the enumeration ensures an attach that happens during it is not missed.
    displayAttachmentSubscriber.DisplayAttached += OnDisplayAttached;
    try
    {
      // Enumeration runs on the thread pool; the token only prevents it from starting and does not
      // interrupt it mid-run.
      var initiallyConnected = await Task.Run(
        () => prompterDeviceSupport
              .EnumerateDevices()
              .Any(device => device.PrompterDeviceId.IsSamePhysicalDevice(prompterDeviceId)
                             && device.DisplayState == PROMPTER_DISPLAY_STATE.PROMPTER_DISPLAY_CONNECTED),
        linkedCts.Token);

      if (!initiallyConnected)
      {
        await attached.Task.WaitAsync(linkedCts.Token);
      }

      log.LogInformation("Prompter display is back after the DisplayLink installation for {DeviceName}", deviceInformation.Name);
      return true;
    }
    catch (OperationCanceledException) when (timeoutCts.IsCancellationRequested && !cancellationToken.IsCancellationRequested)
    {
      // Reached only when the two-minute timeout fired and the caller's token did not.
      return false;
    }
    finally
    {
      // Always unsubscribed, so the subscriber does not keep the handler and its
      // TaskCompletionSource alive.
      displayAttachmentSubscriber.DisplayAttached -= OnDisplayAttached;
    }
  }

  private void StartPotentialUpdatesRefresh()
  {
    using var scope = _stateLock.EnterScope();
    // A load still in flight is left alone; a completed or faulted one is replaced.
    if (_potentialUpdateRefreshTask is { IsCompleted: false })
    {
      return;
    }

    _potentialUpdateRefreshTask = this.RefreshPotentialUpdatesInBackgroundAsync();
  }

  /// <summary>
  /// No caller awaits this task, so exceptions are logged and swallowed; on an exception the
  /// previous potential updates stay in place.
  /// </summary>
  private async Task RefreshPotentialUpdatesInBackgroundAsync()
  {
    try
    {
      var potentialUpdates = await this.LoadPotentialUpdatesAsync();
      using (var scope = _stateLock.EnterScope())
      {
        _potentialUpdates.Clear();
        _potentialUpdates.AddRange(potentialUpdates);
      }

      log.LogInformation(
          "DisplayLink update metadata refresh completed for {DeviceName}: installedVersions={InstalledVersionCount}, potentialUpdates={PotentialUpdateCount}",
          deviceInformation.Name,
          this.CurrentDriverInfos.Count,
          potentialUpdates.Count);
      this.Updated?.Invoke(this, EventArgs.Empty);
    }
    catch (Exception ex)
    {
      log.LogWarning(ex, "Failed to refresh DisplayLink update metadata in the background for {DeviceName}", deviceInformation.Name);
    }
  }

  private async Task<List<IDriverUpdateDefinition>> LoadPotentialUpdatesAsync()
  {
    var potentialUpdates = new List<IDriverUpdateDefinition>();
    // The manifest fetch is not cancellable because CancellationToken.None is passed.
    var updateResult = await updateManager.GetDeviceUpdatesAsync(new DeviceUpdateConfiguration(), CancellationToken.None);
    // Returning an empty list here clears any previously known potential updates once the
    // background task applies it.
    if (updateResult.Outcome != DeviceUpdateOutcome.Success || updateResult.UpdateData is null)
    {
      log.LogWarning("Failed to retrieve DisplayLink updates for {DeviceName}: {ErrorMessage}", deviceInformation.Name, updateResult.ErrorMessage);
      return potentialUpdates;
    }

    var drivers = updateManager.GetDriversForHardwareDevice(
        (int)deviceInformation.PrompterDeviceId.VendorId,
        (int)deviceInformation.PrompterDeviceId.ProductId,
        updateResult.UpdateData);

    log.LogInformation(
        "DisplayLink manifest entries for {DeviceName} ({VendorId:X4}:{ProductId:X4}): {DriverCount}",
        deviceInformation.Name,
        deviceInformation.PrompterDeviceId.VendorId,
        deviceInformation.PrompterDeviceId.ProductId,
        drivers.Count);

    foreach (var driver in drivers)
    {
      if (!DriverVersionParser.TryParse(driver.Version, out var driverInfo) || driverInfo is null)
      {
        log.LogWarning(
            "Skipping DisplayLink manifest entry for {DeviceName} because the version string could not be parsed: {Version}",
            deviceInformation.Name,
            driver.Version);
        continue;
      }

      // Every manifest entry is offered as optional; a blank URL yields a null DownloadUri rather
      // than a Uri exception.
      var updateInfo = new DriverUpdateInfo(driverInfo.Version)
      {
        Urgency = DriverUpdateUrgency.OPTIONAL,
        DownloadUri = string.IsNullOrWhiteSpace(driver.DownloadUrl)
            ? null
            : new Uri(driver.DownloadUrl),
        FilePath = null,
        DisplayVersion = driverInfo.DisplayVersion
      };

      potentialUpdates.Add(new DefaultDriverUpdateDefinition(
          updateInfo,
          TimeSpan.FromSeconds(driver.InstallDurationInSeconds ?? 300),
          driver.CommandLineParameters,
          driver.RequiresRestart ?? false,
          driverDefinitionLogFactory.Create(),
          trustedInstallerExecutorFactory));

      log.LogInformation(
          "Queued DisplayLink manifest update for {DeviceName}: version={Version} url={Url}",
          deviceInformation.Name,
          updateInfo.DisplayVersion,
          driver.DownloadUrl);
    }

    return potentialUpdates;
  }
}
