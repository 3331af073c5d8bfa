using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Windows.Win32.Foundation;
using Windows.Win32.Graphics.Gdi;
using Windows.Win32.UI.HiDpi;

namespace Windows.Win32;

/// <summary>Imports from the shcore scaling API set.</summary>
public static partial class PInvoke
{
    [DllImport("api-ms-win-shcore-scaling-l1-1-1.dll", ExactSpelling = true)]
    [SupportedOSPlatform("windows8.1")]
    public static extern unsafe HRESULT GetDpiForMonitor(HMONITOR hmonitor, MONITOR_DPI_TYPE dpiType, uint* dpiX, uint* dpiY);

    /// <summary>Reads the horizontal and vertical DPI of a monitor for the given DPI kind.</summary>
    public static unsafe HRESULT GetDpiForMonitor(HMONITOR hmonitor, MONITOR_DPI_TYPE dpiType, out uint dpiX, out uint dpiY)
    {
        fixed (uint* dpiYLocal = &dpiY)
        {
            fixed (uint* dpiXLocal = &dpiX)
            {
                return GetDpiForMonitor(hmonitor, dpiType, dpiXLocal, dpiYLocal);
            }
        }
    }
}
