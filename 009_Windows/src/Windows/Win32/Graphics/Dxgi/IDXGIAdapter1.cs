/*
 * Adds GetDesc1 to the adapter. Every earlier method is declared again with new in the same order,
 * so the table slots line up, and GetDesc1 comes after them.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Windows.Win32.Foundation;

namespace Windows.Win32.Graphics.Dxgi;
[ComImport]
[Guid("29038F61-3839-4626-91FD-086879011A05")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[SupportedOSPlatform("windows6.1")]
public unsafe interface IDXGIAdapter1 : IDXGIAdapter, IDXGIObject
{
    new void SetPrivateData(Guid* Name, uint DataSize, void* pData);
    new void SetPrivateDataInterface(Guid* Name, [Optional][MarshalAs(UnmanagedType.IUnknown)] object? pUnknown);
    new void GetPrivateData(Guid* Name, ref uint pDataSize, void* pData);
    new void GetParent(Guid* riid, [MarshalAs(UnmanagedType.IUnknown)] out object? ppParent);
    [PreserveSig]
    new HRESULT EnumOutputs(uint Output, out IDXGIOutput? ppOutput);
    new DXGI_ADAPTER_DESC GetDesc();
    new void CheckInterfaceSupport(Guid* InterfaceName, out long pUMDVersion);
    /// <summary>
    /// GetDesc1 sits in the slot after all the inherited methods. Moving it would make calls hit
    /// the wrong native method.
    /// </summary>
    DXGI_ADAPTER_DESC1 GetDesc1();
}
