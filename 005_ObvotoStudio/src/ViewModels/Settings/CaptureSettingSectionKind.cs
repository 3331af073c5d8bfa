namespace Obvoto.Studio.ViewModels.Settings;

/// <summary>
/// Shared read-only source sections consumed by audio/video destination and settings screens.
/// </summary>
internal enum CaptureSettingSectionKind
{
    /// <summary>
    /// Each value names one shared read-only section that the screens consume.
    /// </summary>
    Video,
    Picture,
    Audio,
    DeviceFormat
}
