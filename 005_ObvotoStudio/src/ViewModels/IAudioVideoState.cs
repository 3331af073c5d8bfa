using System.ComponentModel;

namespace Obvoto.Studio.ViewModels;

/// <summary>
/// General/top-level interface for any AudioVideoState and implementations.
/// </summary>
interface IAudioVideoState : INotifyPropertyChanged
{
    /// <summary>
    /// Current UI status.
    /// </summary>
    AudioVideoStatus Status { get; }

    /// <summary>
    /// True when the current state permits changing device settings.
    /// </summary>
    bool IsModifyingSettingsAllowed { get; }
}
