/*
 * Size in pixels, format and sampling of a DXGI surface, with fields in native order.
 */
namespace Windows.Win32.Graphics.Dxgi;
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public struct DXGI_SURFACE_DESC
{
    public uint Width;
    public uint Height;
    public Common.DXGI_FORMAT Format;
    public Common.DXGI_SAMPLE_DESC SampleDesc;
}
