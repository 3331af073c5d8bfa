namespace Obvoto.Studio.DataTypes;

/// <summary>
/// Defines the maximum framerate of a recording.
/// </summary>
public enum RecordingMaxFramerate
{
    /// <summary>
    /// Upper limit for the recording framerate, chosen per device.
    /// </summary>
    Fps30,
    Fps60,
    Fps120,
    Fps144,
    /// <summary>
    /// No cap; the source framerate is kept.
    /// </summary>
    Max
}
