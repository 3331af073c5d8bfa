namespace Obvoto.Studio.ViewModels.Settings;

/// <summary>
/// Groups a setting into the section it is shown and persisted under on the Recording page.
/// </summary>
internal enum CaptureSettingSectionKind
{
    /// <summary>
    /// Each section is shown and persisted separately.
    /// </summary>
    Video,
    Picture,
    Audio,
    DeviceFormat
}
