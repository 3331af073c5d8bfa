/*
 * How the back buffer is scaled to the output. STRETCH is 0, the default value.
 */
namespace Windows.Win32.Graphics.Dxgi;
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum DXGI_SCALING : int
{
    DXGI_SCALING_STRETCH = 0,
    DXGI_SCALING_NONE = 1,
    DXGI_SCALING_ASPECT_RATIO_STRETCH = 2,
}
