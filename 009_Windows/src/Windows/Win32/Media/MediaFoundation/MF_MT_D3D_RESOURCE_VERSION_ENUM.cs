/*
 * Which Direct3D resource version a media type uses: D3D11 is 0, the default, and D3D12 is 1.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum MF_MT_D3D_RESOURCE_VERSION_ENUM : int
{
    MF_D3D11_RESOURCE = 0,
    MF_D3D12_RESOURCE = 1,
}
