/*
 * Immutable description of one display monitor: identifiers, pixel bounds and work area, DPI scale
 * relative to 96, and primary flag. Its matchers compare case-insensitively.
 */
using Windows.Graphics;
using Windows.Win32;
using Windows.Win32.Foundation;
using Windows.Win32.Graphics.Gdi;
using Windows.Win32.UI.HiDpi;

namespace Obvoto.BaseClasses.WinUI.WindowPlacement;

internal readonly record struct MonitorSnapshot(
    string DeviceId,
    string GdiName,
    RectInt32 Bounds,
    RectInt32 WorkArea,
    double DpiScale,
    bool IsPrimary)
{
    public bool MatchesDeviceId(string deviceId)
    {
        // A null or empty query never matches.
        return !string.IsNullOrEmpty(deviceId) && string.Equals(DeviceId, deviceId, StringComparison.OrdinalIgnoreCase);
    }

    public bool MatchesGdiName(string gdiName)
    {
        return !string.IsNullOrEmpty(gdiName) && string.Equals(GdiName, gdiName, StringComparison.OrdinalIgnoreCase);
    }
}
