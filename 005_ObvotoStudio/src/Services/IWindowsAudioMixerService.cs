using System;

namespace Obvoto.Studio.Services;

/// <summary>
/// Handles changes made to the default audio device.
/// </summary>
internal interface IWindowsAudioMixerService
{
    /// <summary>
    /// Occurs when the default audio device changed.
    /// </summary>
    event EventHandler<VolumeChangedEventArgs> ValuesChanged;

    /// <summary>
    /// Gets or sets the current volume.
    /// </summary>
    float Volume { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether the attached speakers / device is muted.
    /// </summary>
    bool IsMuted { get; set; }
}
