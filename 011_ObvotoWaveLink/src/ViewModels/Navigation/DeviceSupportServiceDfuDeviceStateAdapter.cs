/*
 * Exposes the DFU device connection state of an IDeviceSupportService through the IDfuDeviceState
 * interface by forwarding each member to that service; the only state held is the service
 * reference.
 */
using System;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.AppLogic.Services.DeviceSupport;
using Obvoto.WaveLink.ViewModels.ObvotoDevice;
using CommunityToolkit.WinUI;
using Microsoft.Extensions.Logging;
using Obvoto.BaseClasses.WinUI.Wrappers;

namespace Obvoto.WaveLink.ViewModels.Navigation;

/// <summary>
/// Adapts IDeviceSupportService to the IDfuDeviceState surface.
/// Pure delegation — zero added state.
/// </summary>
internal sealed class DeviceSupportServiceDfuDeviceStateAdapter : IDfuDeviceState
{
    private readonly IDeviceSupportService _deviceSupportService;

    public DeviceSupportServiceDfuDeviceStateAdapter(IDeviceSupportService deviceSupportService)
    {
        _deviceSupportService = deviceSupportService;
    }

    /// <summary>
    /// Handlers are attached to and detached from the service's own event, so they run whenever the
    /// service raises it, and a handler must be removed with the same delegate it was added with.
    /// </summary>
    public event EventHandler<bool>? DfuDeviceConnectionChanged
    {
        add => _deviceSupportService.DfuDeviceConnectionChanged += value;
        remove => _deviceSupportService.DfuDeviceConnectionChanged -= value;
    }

    public bool IsDfuDeviceConnected()
        => _deviceSupportService.IsDFUDeviceConnected();

    public string? GetDfuDeviceId()
        => _deviceSupportService.GetDFUDeviceId();

    public WaveDeviceType GetWaveDeviceTypeForDfuDevice()
        => _deviceSupportService.GetWaveDeviceTypeForDFUDevice();
}
