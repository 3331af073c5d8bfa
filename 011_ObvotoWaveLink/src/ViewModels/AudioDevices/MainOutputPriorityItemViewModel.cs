/*
 * Wraps one saved main-output priority entry for display, joining its stored identity fields with
 * the live state of a matching output device if one is given. Identity fields are fixed at
 * construction, while name, presence and position can change, and ToSettings turns the row back
 * into a settings entry.
 */
using System.Diagnostics.CodeAnalysis;
using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.AppLogic.Settings;

namespace Obvoto.WaveLink.ViewModels.AudioDevices;

/// <summary>
/// A single row in the main-output priority list: a remembered device plus whether it is currently present.
/// </summary>
public sealed partial class MainOutputPriorityItemViewModel : ObservableObject
{
    [ObservableProperty] private string _name;
    [ObservableProperty] private bool _isPresent;
    [ObservableProperty] private int _position;

    public string Id { get; }
    public AudioDeviceType AudioDeviceType { get; }
    public WaveDeviceType WaveDeviceType { get; }
    public string WaveLinkDeviceId { get; }
    public string EndpointName { get; }
    public string ContainerId { get; }
    public string InstancePath { get; }
    public string StableId { get; }

    public MainOutputPriorityItemViewModel(MainOutputPriorityEntrySettings entry, GenericOutputDeviceViewModel? device)
    {
        Id = entry.Id;
        AudioDeviceType = entry.AudioDeviceType;
        WaveDeviceType = entry.WaveDeviceType;
        WaveLinkDeviceId = entry.WaveLinkDeviceId;
        EndpointName = entry.EndpointName;
        ContainerId = entry.ContainerId;
        InstancePath = entry.InstancePath;
        StableId = entry.StableId;

        // A live device's friendly name takes precedence over the saved name, and without a device
        // the row starts as not present.
        _name = device?.FriendlyName ?? entry.Name;
        _isPresent = device?.IsPresent ?? false;
    }

    public void RefreshFromDevice(GenericOutputDeviceViewModel? device)
    {
        // Presence drops to false when the device is gone, but the last name shown is kept rather
        // than reverted to the saved one.
        IsPresent = device?.IsPresent ?? false;
        if (device is not null)
        {
            Name = device.FriendlyName;
        }
    }

    /// <summary>
    /// Position and presence are not written out, and Name carries any friendly name picked up from
    /// a device.
    /// </summary>
    public MainOutputPriorityEntrySettings ToSettings()
    {
        return new MainOutputPriorityEntrySettings
        {
            Id = Id,
            Name = Name,
            AudioDeviceType = AudioDeviceType,
            WaveDeviceType = WaveDeviceType,
            WaveLinkDeviceId = WaveLinkDeviceId,
            EndpointName = EndpointName,
            ContainerId = ContainerId,
            InstancePath = InstancePath,
            StableId = StableId
        };
    }
}
