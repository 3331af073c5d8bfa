/*
 * Wraps one PermissionService for the "location" capability, which the field names tie to Wi-Fi,
 * and republishes its changes as PermissionSnapshot values through StatusChanged.
 */
using Obvoto.BaseClasses.Core.Wrapper;
using Obvoto.BaseClasses.WinUI.Wrappers;
using System;
using System.Threading.Tasks;
using Obvoto.WaveLink.AppLogic.Services.Permissions.Impl;

namespace Obvoto.WaveLink.AppLogic.Services.WaveCast;

internal sealed class PermissionMonitor : IPermissionMonitor, IDisposable
{
    private const string _wifiCapability = "location";

    private readonly PermissionService _wifi;

    /// <summary>
    /// Built fresh on each read from the service's current Granted and CanPrompt values.
    /// </summary>
    public PermissionSnapshot Snapshot => new(_wifi.Granted, _wifi.CanPrompt);

    public event EventHandler<PermissionSnapshot>? StatusChanged;

    public PermissionMonitor(
        IAppCapabilityWrapperFactory appCapabilityFactory,
        IDispatcherQueueWrapper dispatcher)
    {
        _wifi = new PermissionService(_wifiCapability, appCapabilityFactory, dispatcher);

        // Dispose detaches this handler before disposing the service.
        _wifi.PermissionChanged += OnPermissionChanged;
    }

    private void OnPermissionChanged(object? sender, EventArgs e)
    {
        StatusChanged?.Invoke(this, Snapshot);
    }

    public async Task<PermissionSnapshot> RequestInitialPermissionsAsync()
    {
        // The returned snapshot reflects state after the request completes.
        await _wifi.RequestAsync();
        return Snapshot;
    }

    public void Dispose()
    {
        _wifi.PermissionChanged -= OnPermissionChanged;
        _wifi.Dispose();
    }
}
