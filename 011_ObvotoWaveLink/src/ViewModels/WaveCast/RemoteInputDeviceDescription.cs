using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.BaseClasses.WinUI.DataTypes;
using Obvoto.WaveLink.AppLogic.Services.WaveCast.Dto;
using Obvoto.WaveLink.ViewModels.MixingTable;

namespace Obvoto.WaveLink.ViewModels.WaveCast;

/// <summary>
/// A remote input device published by a remote mixer, presented in the mixing table's Add Inputs
/// browse list under <see cref="InputGroupType.HardwareDevices"/>.
/// </summary>
public sealed class RemoteInputDeviceDescription : ObservableObject, IAsyncInputDescription
{
    /// <summary>
    /// Values are copied once at construction; later changes to the device are not reflected, so a
    /// fresh description must be built.
    /// </summary>
    public RemoteInputDeviceDescription(RemoteAudioDeviceDto device)
    {
        DeviceId = device.Id;
        // Every remote device shows the same generic microphone image; no per-device icon is
        // carried over.
        AsyncImage = new AsyncImageSource(new System.Uri("ms-appx:///Assets/GenericMicrophone.png"));
        Name = device.Name;
        IsPresent = device.IsPresent;
    }

    public string DeviceId { get; }

    public IAsyncImageSource AsyncImage { get; }

    public string Name { get; }

    public bool IsPresent { get; }

    public InputGroupType GroupType => InputGroupType.HardwareDevices;

    /// <summary>
    /// The header is the enum name itself, not a localized string.
    /// </summary>
    public string GroupName => GroupType.ToString();

    public string GroupHeader => GroupName;
}
