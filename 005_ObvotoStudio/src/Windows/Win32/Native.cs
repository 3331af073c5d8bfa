// Studio's own CsWin32 output (its Native class) is not in the tree; these are the members that
// its display diagnostics call, over the structs that 009 builds.
using System.Runtime.InteropServices;
using Windows.Win32.Foundation;
using Windows.Win32.Graphics.Gdi;

namespace Windows.Win32;

internal static class Native
{
    internal const uint MONITORINFOF_PRIMARY = 1U;

    [DllImport("USER32.dll", ExactSpelling = true, EntryPoint = "GetMonitorInfoW", SetLastError = true)]
    private static extern unsafe BOOL GetMonitorInfo(HMONITOR hMonitor, MONITORINFO* lpmi);

    [DllImport("USER32.dll", ExactSpelling = true, EntryPoint = "EnumDisplayDevicesW")]
    private static extern unsafe BOOL EnumDisplayDevices(char* lpDevice, uint iDevNum, DISPLAY_DEVICEW* lpDisplayDevice, uint dwFlags);

    [DllImport("USER32.dll", ExactSpelling = true)]
    internal static extern HWND GetForegroundWindow();

    internal static unsafe BOOL GetMonitorInfo(HMONITOR hMonitor, ref MONITORINFO lpmi)
    {
        fixed (MONITORINFO* plpmi = &lpmi)
        {
            return GetMonitorInfo(hMonitor, plpmi);
        }
    }

    internal static unsafe BOOL EnumDisplayDevices(string? lpDevice, uint iDevNum, ref DISPLAY_DEVICEW lpDisplayDevice, uint dwFlags)
    {
        fixed (DISPLAY_DEVICEW* plpDisplayDevice = &lpDisplayDevice)
        fixed (char* plpDevice = lpDevice)
        {
            return EnumDisplayDevices(plpDevice, iDevNum, plpDisplayDevice, dwFlags);
        }
    }
}
