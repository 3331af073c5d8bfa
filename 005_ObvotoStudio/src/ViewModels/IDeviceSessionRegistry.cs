/*
 * Keeps the registered controller sessions and the active one, reports recording across them, and
 * carries shared audio-video status with property-change notification.
 */
using System.ComponentModel;

namespace Obvoto.Studio.ViewModels;

internal interface IDeviceSessionRegistry : INotifyPropertyChanged, IAudioVideoState
{
    AudioVideoControllerViewModel? ActiveController { get; }
    IReadOnlyCollection<AudioVideoControllerViewModel> Sessions { get; }
    bool IsAnyRecording { get; }
    bool IsAnyOtherRecording(AudioVideoControllerViewModel controller);
    void SetActiveController(AudioVideoControllerViewModel? controller);
    void RegisterSession(AudioVideoControllerViewModel controller);
    void UnregisterSession(AudioVideoControllerViewModel controller);
}
