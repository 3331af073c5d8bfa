using Obvoto.Studio.Common.Ui;

namespace Obvoto.Studio.Common.ViewModels.AudioDevice;

/// <summary>
/// Kind of audio source a capture or camera device wants a microphone assigned.
/// </summary>
public enum AudioSourceKind
{
  /// <summary>No audio source (the default).</summary>
  None,

  /// <summary>A single physical input device (microphone / line-in).</summary>
  Device,
}
