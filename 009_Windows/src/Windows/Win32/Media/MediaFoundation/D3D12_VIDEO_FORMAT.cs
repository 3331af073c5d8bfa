/*
 * Pairs a DXGI pixel format with a DXGI color space, so the two travel together as one video
 * format value.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public struct D3D12_VIDEO_FORMAT
{
    public global::Windows.Win32.Graphics.Dxgi.Common.DXGI_FORMAT Format;
    public global::Windows.Win32.Graphics.Dxgi.Common.DXGI_COLOR_SPACE_TYPE ColorSpace;
}
