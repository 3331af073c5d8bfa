using Obvoto.Studio.Models;

namespace Obvoto.Studio.Services.WebSocket.Dto;

/// <summary>
/// Represents the type of a recording item in the middle view list.
/// </summary>
internal enum RecordingItemType
{
    /// <summary>
    /// Indicates that the recording item is a snapshot.
    /// </summary>
    Snapshot,

    /// <summary>
    /// Indicates that the recording item is a video.
    /// </summary>
    VideoRecording
}
