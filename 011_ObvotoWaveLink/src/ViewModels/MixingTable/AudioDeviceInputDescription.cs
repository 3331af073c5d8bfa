/*
 * Describes an audio device as an input, pairing a display name and async image with the device
 * info it represents.
 */
namespace Obvoto.WaveLink.ViewModels.MixingTable;

using System;
using Obvoto.BaseClasses.WinUI.DataTypes;
using Obvoto.WaveLink.AppLogic.Datatypes.Records;

public record AudioDeviceInputDescription(string Name, IAsyncImageSource AsyncImage, AudioDeviceInfo AudioDeviceInfo) : IAudioInputDescription
{
    /// <summary>
    /// The two shortcut constructors differ only in their image source: this one loads an explicit
    /// icon URI, and the next passes the device info itself to AsyncImageSource.
    /// </summary>
    public AudioDeviceInputDescription(string name, Uri iconUri, AudioDeviceInfo audioDeviceInfo)
        : this(name, new AsyncImageSource(iconUri), audioDeviceInfo)
    {
    }

    public AudioDeviceInputDescription(string name, AudioDeviceInfo audioDeviceInfo)
        : this(name, new AsyncImageSource(audioDeviceInfo), audioDeviceInfo)
    {
    }

    public bool IsPresent => true;
}
