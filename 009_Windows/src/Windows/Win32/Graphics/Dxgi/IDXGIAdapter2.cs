/*
 * Adds GetDesc2 to the adapter after the whole IDXGIAdapter1 sequence. The earlier methods are
 * declared again, in the same order and with new, because COM calls go by table position.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Windows.Win32.Foundation;

namespace Windows.Win32.Graphics.Dxgi;
[ComImport]
[Guid("0AA1AE0A-FA0E-4B84-8644-E05FF8E5ACB5")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[SupportedOSPlatform("windows8.0")]
public unsafe interface IDXGIAdapter2 : IDXGIAdapter1, IDXGIAdapter, IDXGIObject
{
    new void SetPrivateData(Guid* Name, uint DataSize, void* pData);
    new void SetPrivateDataInterface(Guid* Name, [Optional][MarshalAs(UnmanagedType.IUnknown)] object? pUnknown);
    new void GetPrivateData(Guid* Name, ref uint pDataSize, void* pData);
    new void GetParent(Guid* riid, [MarshalAs(UnmanagedType.IUnknown)] out object? ppParent);
    [PreserveSig]
    new HRESULT EnumOutputs(uint Output, out IDXGIOutput? ppOutput);
    new DXGI_ADAPTER_DESC GetDesc();
    new void CheckInterfaceSupport(Guid* InterfaceName, out long pUMDVersion);
    new DXGI_ADAPTER_DESC1 GetDesc1();
    /// <summary>
    /// GetDesc2 must stay last, after GetDesc1, so each method keeps its table slot.
    /// </summary>
    DXGI_ADAPTER_DESC2 GetDesc2();
}
