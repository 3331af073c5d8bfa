/*
 * Exposes a DXGI factory, which lists adapters, ties itself to a window and creates swap chains
 * and software adapters. The base object methods are declared again with new, first and in order,
 * so the table slots match.
 */
using System;
using System.Runtime.InteropServices;
using Windows.Win32.Foundation;

namespace Windows.Win32.Graphics.Dxgi;
[ComImport]
[Guid("7B7166EC-21C7-44AE-B21A-C9AE321AE369")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public unsafe interface IDXGIFactory : IDXGIObject
{
    new void SetPrivateData(Guid* Name, uint DataSize, void* pData);
    new void SetPrivateDataInterface(Guid* Name, [Optional][MarshalAs(UnmanagedType.IUnknown)] object? pUnknown);
    new void GetPrivateData(Guid* Name, ref uint pDataSize, void* pData);
    new void GetParent(Guid* riid, [MarshalAs(UnmanagedType.IUnknown)] out object? ppParent);
    /// <summary>
    /// Without PreserveSig, asking for an index past the last adapter throws. EnumAdapters1 on the
    /// newer factory instead returns the code.
    /// </summary>
    void EnumAdapters(uint Adapter, out IDXGIAdapter? ppAdapter);
    void MakeWindowAssociation(HWND WindowHandle, DXGI_MWA_FLAGS Flags);
    void GetWindowAssociation(HWND* pWindowHandle);
    [PreserveSig]
    HRESULT CreateSwapChain([MarshalAs(UnmanagedType.IUnknown)] object pDevice, DXGI_SWAP_CHAIN_DESC* pDesc, out IDXGISwapChain? ppSwapChain);
    void CreateSoftwareAdapter(HMODULE Module, out IDXGIAdapter? ppAdapter);
}
