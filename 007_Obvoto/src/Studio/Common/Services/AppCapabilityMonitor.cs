/*
 * Tracks whether every listed app capability is currently allowed, and raises PermissionsChanged
 * only when that combined answer changes. Capability objects are created once from their names.
 * StartMonitoringAsync subscribes to each capability's access notification and runs a first check.
 * Every later notification reruns the full check. Per-capability access checks and all state
 * updates run through the dispatcher queue, so HasPermissions, _previousHasPermissions and the
 * event are handled there. StopMonitoring only detaches the handlers and keeps the last known
 * state.
 */
namespace Obvoto.Studio.Common.Services;

using System;
using System.Linq;
using System.Threading.Tasks;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Dispatching;
using Windows.Security.Authorization.AppCapabilityAccess;

public sealed class AppCapabilityMonitor : IAppCapabilityMonitor
{
    private readonly AppCapability[] _capabilities;
    private readonly IDispatcherQueueWrapper _dispatcher;
    private readonly ILogger _log;
    /// <summary>
    /// Null until the first check completes. This makes the first result always raise the event,
    /// even when it is false and so matches HasPermissions' default.
    /// </summary>
    private bool? _previousHasPermissions;

    public event EventHandler<bool>? PermissionsChanged;

    public bool HasPermissions { get; private set; }

    public AppCapabilityMonitor(string[] capabilityNames, IDispatcherQueueWrapper dispatcher, ILogger log)
    {
        _capabilities = capabilityNames.Select(AppCapability.Create).ToArray();
        _dispatcher = dispatcher;
        _log = log;
    }

    public async Task StartMonitoringAsync()
    {
        foreach (var capability in _capabilities)
        {
            capability.AccessChanged += OnCapabilityAccessChanged;
        }

        await CheckAndRaisePermissionsAsync();
    }

    public void StopMonitoring()
    {
        foreach (var capability in _capabilities)
        {
            capability.AccessChanged -= OnCapabilityAccessChanged;
        }
    }

    /// <summary>
    /// Any single capability's notification triggers a recheck of all capabilities, not only the
    /// sender.
    /// </summary>
    private async void OnCapabilityAccessChanged(AppCapability sender, AppCapabilityAccessChangedEventArgs args)
    {
        await CheckAndRaisePermissionsAsync();
    }

    private async Task CheckAndRaisePermissionsAsync()
    {
        // Starts true and is ANDed with each result, so an empty capability list counts as having
        // permissions. For Allowed then Denied: true & true = true, then true & false = false. The
        // non-short-circuiting &= still checks and logs every capability.
        var hasPermissions = true;
        foreach (var capability in _capabilities)
        {
            hasPermissions &= await CheckCapabilityAsync(capability);
        }

        await _dispatcher.EnqueueAsync(() =>
        {
            // Comparing bool? with bool: on the first run, null differs from both true and false,
            // so the change is applied.
            if (_previousHasPermissions == hasPermissions)
            {
                return;
            }

            _previousHasPermissions = hasPermissions;
            HasPermissions = hasPermissions;
            PermissionsChanged?.Invoke(this, hasPermissions);
        });
    }

    private async Task<bool> CheckCapabilityAsync(AppCapability capability)
    {
        // The initial value means any status not overwritten by the dispatched check counts as
        // denied. Only Allowed is treated as a grant.
        var access = AppCapabilityAccessStatus.DeniedBySystem;

        await _dispatcher.EnqueueAsync(() =>
        {
            access = capability.CheckAccess();
        });

        var hasPermissions = access == AppCapabilityAccessStatus.Allowed;
        _log.LogDebug("Access: {CapabilityName} {Access} -> Has permissions: {HasPermissions}", capability.CapabilityName, access, hasPermissions);

        return hasPermissions;
    }
}
