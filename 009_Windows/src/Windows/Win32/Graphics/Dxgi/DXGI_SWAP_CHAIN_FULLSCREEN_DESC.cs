/*
 * Full-screen settings for a swap chain.
 */
using Windows.Win32.Foundation;

namespace Windows.Win32.Graphics.Dxgi;
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public struct DXGI_SWAP_CHAIN_FULLSCREEN_DESC
{
    public Common.DXGI_RATIONAL RefreshRate;
    public Common.DXGI_MODE_SCANLINE_ORDER ScanlineOrdering;
    public Common.DXGI_MODE_SCALING Scaling;
    /// <summary>
    /// BOOL keeps the native 4-byte size. A plain bool would shift the layout.
    /// </summary>
    public BOOL Windowed;
}
