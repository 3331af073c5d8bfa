namespace Obvoto.Studio.DataTypes;

/// <summary>
/// Defines the video encoding formats used for recordings.
/// </summary>
public enum EncodingFormat
{
    /// <summary>
    /// Video encoders for recordings; availability is checked per format.
    /// </summary>
    H264,
    HEVC,
    /// <summary>
    /// Only offered when the installed encoders support it.
    /// </summary>
    AV1
}
