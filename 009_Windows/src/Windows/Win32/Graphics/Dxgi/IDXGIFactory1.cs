/*
 * Extends the factory with EnumAdapters1 and IsCurrent. Every inherited method is declared again
 * in its original order, and the new ones go after them so each keeps its table slot.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Windows.Win32.Foundation;

namespace Windows.Win32.Graphics.Dxgi;
[ComImport]
[Guid("770AAE78-F26F-4DBA-A829-253C83D1B387")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[SupportedOSPlatform("windows6.1")]
public unsafe interface IDXGIFactory1 : IDXGIFactory, IDXGIObject
{
    new void SetPrivateData(Guid* Name, uint DataSize, void* pData);
    new void SetPrivateDataInterface(Guid* Name, [Optional][MarshalAs(UnmanagedType.IUnknown)] object? pUnknown);
    new void GetPrivateData(Guid* Name, ref uint pDataSize, void* pData);
    new void GetParent(Guid* riid, [MarshalAs(UnmanagedType.IUnknown)] out object? ppParent);
    new void EnumAdapters(uint Adapter, out IDXGIAdapter? ppAdapter);
    new void MakeWindowAssociation(HWND WindowHandle, DXGI_MWA_FLAGS Flags);
    new void GetWindowAssociation(HWND* pWindowHandle);
    [PreserveSig]
    new HRESULT CreateSwapChain([MarshalAs(UnmanagedType.IUnknown)] object pDevice, DXGI_SWAP_CHAIN_DESC* pDesc, out IDXGISwapChain? ppSwapChain);
    new void CreateSoftwareAdapter(HMODULE Module, out IDXGIAdapter? ppAdapter);
    /// <summary>
    /// PreserveSig lets a loop over Adapter 0, 1, 2 and so on stop on the first failing HRESULT
    /// without catching an exception.
    /// </summary>
    [PreserveSig]
    HRESULT EnumAdapters1(uint Adapter, out IDXGIAdapter1? ppAdapter);
    /// <summary>
    /// IsCurrent returns BOOL directly, so its value is the answer itself and no HRESULT is
    /// involved.
    /// </summary>
    [PreserveSig]
    BOOL IsCurrent();
}
