/*
 * Describes one display output. Monitor is its handle, and Rotation is its orientation.
 */
using Windows.Win32.Foundation;
using Windows.Win32.Graphics.Gdi;

namespace Windows.Win32.Graphics.Dxgi;
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public struct DXGI_OUTPUT_DESC
{
    public __char_32 DeviceName;
    public RECT DesktopCoordinates;
    /// <summary>
    /// BOOL is used rather than bool so the field keeps the native 4-byte size.
    /// </summary>
    public BOOL AttachedToDesktop;
    public Common.DXGI_MODE_ROTATION Rotation;
    public HMONITOR Monitor;
}
