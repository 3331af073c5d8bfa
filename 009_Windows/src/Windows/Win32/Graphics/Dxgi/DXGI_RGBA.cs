/*
 * A color as four floats in r, g, b, a order, 16 bytes in all.
 */
namespace Windows.Win32.Graphics.Dxgi;
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public struct DXGI_RGBA
{
    public float r;
    public float g;
    public float b;
    public float a;
}
