using Windows.Win32.Devices.Display;

namespace Obvoto.Prompter.Services;

/// <summary>
/// Describes an active Windows display configuration target.
/// </summary>
internal sealed record DisplayConfigTarget(
    string GdiDeviceName,
    string FriendlyName,
    string MonitorDevicePath,
    DISPLAYCONFIG_VIDEO_OUTPUT_TECHNOLOGY OutputTechnology);
