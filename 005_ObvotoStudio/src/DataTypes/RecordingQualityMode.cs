namespace Obvoto.Studio.DataTypes;

/// <summary>
/// Defines how the quality of a recording is controlled.
/// </summary>
public enum RecordingQualityMode
{
    /// <summary>
    /// Whether recording quality is driven by bitrate or by a quality target.
    /// </summary>
    Bitrate,
    /// <summary>
    /// Quality target instead of a fixed bitrate.
    /// </summary>
    Quality
}
