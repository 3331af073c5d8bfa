/*
 * Device manager modes where 0 is INVALID, so an unset zero value reads as invalid; D3D11 is 1 and
 * D3D12 is 2.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum MF_DXGI_DEVICE_MANAGER_MODE : int 
{
    MF_DXGI_DEVICE_MANAGER_MODE_INVALID = 0,
    MF_DXGI_DEVICE_MANAGER_MODE_D3D11 = 1,
    MF_DXGI_DEVICE_MANAGER_MODE_D3D12 = 2,
}
