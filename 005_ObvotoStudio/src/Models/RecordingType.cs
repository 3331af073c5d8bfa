namespace Obvoto.Studio.Models;

/// <summary>
/// Defines the type of a recording.
/// </summary>
public enum RecordingType
{
    /// <summary>
    /// Whether a recording is a still image or a video.
    /// </summary>
    Snapshot,
    /// <summary>
    /// Moving-image recording, as opposed to a snapshot.
    /// </summary>
    Video
}
