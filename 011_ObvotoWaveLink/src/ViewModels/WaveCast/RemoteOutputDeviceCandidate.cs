/*
 * Wraps a remote audio device DTO as an output-device candidate, taking its friendly name from the
 * device's Name.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.WaveLink.AppLogic.Services.WaveCast.Dto;
using Obvoto.WaveLink.ViewModels.MixingTable;

namespace Obvoto.WaveLink.ViewModels.WaveCast;

/// <summary>
/// Lightweight candidate wrapper around <see cref="RemoteAudioDeviceDto"/>.
/// </summary>
public sealed class RemoteOutputDeviceCandidate(RemoteAudioDeviceDto device) : ObservableObject, IOutputDeviceCandidate
{
    public RemoteAudioDeviceDto Device { get; } = device;

    /// <summary>
    /// Read from the DTO on each access rather than stored separately.
    /// </summary>
    public string FriendlyName => Device.Name;
}
