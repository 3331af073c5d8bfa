/*
 * Declares the blur-behind flag bits and DwmSetWindowAttribute, which sets one window attribute
 * from a buffer the caller supplies.
 */
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Windows.Win32.Foundation;
using Windows.Win32.Graphics.Dwm;

namespace Windows.Win32;

/// <summary>Imports from dwmapi.dll.</summary>
public static partial class PInvoke
{
    /// <summary>DWM_BLURBEHIND.dwFlags: fEnable applies.</summary>
    public const uint DWM_BB_ENABLE = 0x00000001;

    /// <summary>DWM_BLURBEHIND.dwFlags: hRgnBlur applies.</summary>
    public const uint DWM_BB_BLURREGION = 0x00000002;

    /// <summary>DWM_BLURBEHIND.dwFlags: fTransitionOnMaximized applies.</summary>
    public const uint DWM_BB_TRANSITIONONMAXIMIZED = 0x00000004;

    /// <summary>
    /// cbAttribute must be the byte size of the value pvAttribute points to, for example 4 for an
    /// int attribute.
    /// </summary>
    [DllImport("dwmapi.dll", ExactSpelling = true)]
    [SupportedOSPlatform("windows6.0.6000")]
    public static extern unsafe HRESULT DwmSetWindowAttribute(HWND hwnd, DWMWINDOWATTRIBUTE dwAttribute, void* pvAttribute, uint cbAttribute);
}
