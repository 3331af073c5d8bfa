/*
 * Exposes a DXGI adapter, which can list its outputs, describe itself and report interface
 * support. The inherited object methods are declared again with new because COM calls go through a
 * table in declaration order, and the base methods must come first.
 */
using System;
using System.Runtime.InteropServices;
using Windows.Win32.Foundation;

namespace Windows.Win32.Graphics.Dxgi;
[ComImport]
[Guid("2411E7E1-12AC-4CCF-BD14-9798E8534DC0")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public unsafe interface IDXGIAdapter : IDXGIObject
{
    new void SetPrivateData(Guid* Name, uint DataSize, void* pData);
    new void SetPrivateDataInterface(Guid* Name, [Optional][MarshalAs(UnmanagedType.IUnknown)] object? pUnknown);
    new void GetPrivateData(Guid* Name, ref uint pDataSize, void* pData);
    new void GetParent(Guid* riid, [MarshalAs(UnmanagedType.IUnknown)] out object? ppParent);
    [PreserveSig]
    HRESULT EnumOutputs(uint Output, out IDXGIOutput? ppOutput);
    /// <summary>
    /// Without PreserveSig, the final out pointer becomes the return value and a failure throws.
    /// </summary>
    DXGI_ADAPTER_DESC GetDesc();
    void CheckInterfaceSupport(Guid* InterfaceName, out long pUMDVersion);
}
