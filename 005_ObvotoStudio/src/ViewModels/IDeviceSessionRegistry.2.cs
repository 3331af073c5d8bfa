/*
 * Keeps a collection of AudioVideoControllerViewModel sessions that grows and shrinks through
 * RegisterSession and UnregisterSession. One session can be marked active, and the registry
 * reports whether sessions are recording.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace Obvoto.Studio.ViewModels;

internal interface IDeviceSessionRegistry : INotifyPropertyChanged
{
    /// <summary>
    /// This is nullable, so there may be no active controller.
    /// </summary>
    AudioVideoControllerViewModel? ActiveController { get; }
    IReadOnlyCollection<AudioVideoControllerViewModel> Sessions { get; }
    bool IsAnyRecording { get; }

    /// <summary>
    /// Takes a controller so the check can be made against the other sessions.
    /// </summary>
    bool IsAnyOtherRecording(AudioVideoControllerViewModel controller);
    void SetActiveController(AudioVideoControllerViewModel controller);
    void RegisterSession(AudioVideoControllerViewModel controller);
    void UnregisterSession(AudioVideoControllerViewModel controller);
}
