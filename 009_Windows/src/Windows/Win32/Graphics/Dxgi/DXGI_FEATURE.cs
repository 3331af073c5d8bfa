/*
 * Features that can be queried. The only member is tearing support, at value 0.
 */
namespace Windows.Win32.Graphics.Dxgi;
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum DXGI_FEATURE : int
{
    DXGI_FEATURE_PRESENT_ALLOW_TEARING = 0,
}
