/*
 * Exposes an AudioVideoStatus and a settings-modification flag, raising PropertyChanged when
 * either changes.
 */
using System.ComponentModel;

namespace Obvoto.Studio.ViewModels;

internal interface IAudioVideoState : INotifyPropertyChanged
{
    AudioVideoStatus Status { get; }
    bool IsModifyingSettingsAllowed { get; }
}
