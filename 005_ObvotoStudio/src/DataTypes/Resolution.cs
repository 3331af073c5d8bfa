namespace Obvoto.Studio.DataTypes;

/// <summary>
/// Defines the recording resolutions.
/// </summary>
public enum Resolution
{
    /// <summary>
    /// Maximum recording resolutions, from largest to smallest.
    /// </summary>
    UHD2160,
    QHD1440,
    FHD1080,
    /// <summary>
    /// Smallest available recording resolution.
    /// </summary>
    HD720
}
