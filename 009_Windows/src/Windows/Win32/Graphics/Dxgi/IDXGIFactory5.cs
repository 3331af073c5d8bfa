using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Windows.Win32.Foundation;

namespace Windows.Win32.Graphics.Dxgi;

/// <summary>Implements methods for generating DXGI objects.</summary>
[ComImport, Guid("7632E1F5-EE65-4DCA-87FD-84CD75F8838D"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public interface IDXGIFactory5 : IDXGIFactory4, IDXGIFactory3, IDXGIFactory2, IDXGIFactory1, IDXGIFactory, IDXGIObject
{
    new unsafe void SetPrivateData(Guid* Name, uint DataSize, void* pData);

    new unsafe void SetPrivateDataInterface(Guid* Name, [Optional][MarshalAs(UnmanagedType.IUnknown)] object pUnknown);

    new unsafe void GetPrivateData(Guid* Name, ref uint pDataSize, void* pData);

    new unsafe void GetParent(Guid* riid, [MarshalAs(UnmanagedType.IUnknown)] out object ppParent);

    new void EnumAdapters(uint Adapter, out IDXGIAdapter ppAdapter);

    new void MakeWindowAssociation(HWND WindowHandle, DXGI_MWA_FLAGS Flags);

    new unsafe void GetWindowAssociation(HWND* pWindowHandle);

    [PreserveSig]
    new unsafe HRESULT CreateSwapChain([MarshalAs(UnmanagedType.IUnknown)] object pDevice, DXGI_SWAP_CHAIN_DESC* pDesc, out IDXGISwapChain ppSwapChain);

    new void CreateSoftwareAdapter(HMODULE Module, out IDXGIAdapter ppAdapter);

    [PreserveSig]
    new HRESULT EnumAdapters1(uint Adapter, out IDXGIAdapter1 ppAdapter);

    [PreserveSig]
    new BOOL IsCurrent();

    [PreserveSig]
    new BOOL IsWindowedStereoEnabled();

    new unsafe void CreateSwapChainForHwnd([MarshalAs(UnmanagedType.IUnknown)] object pDevice, HWND hWnd, DXGI_SWAP_CHAIN_DESC1* pDesc, [Optional] DXGI_SWAP_CHAIN_FULLSCREEN_DESC* pFullscreenDesc, [Optional] IDXGIOutput pRestrictToOutput, out IDXGISwapChain1 ppSwapChain);

    new unsafe void CreateSwapChainForCoreWindow([MarshalAs(UnmanagedType.IUnknown)] object pDevice, [MarshalAs(UnmanagedType.IUnknown)] object pWindow, DXGI_SWAP_CHAIN_DESC1* pDesc, [Optional] IDXGIOutput pRestrictToOutput, out IDXGISwapChain1 ppSwapChain);

    new unsafe void GetSharedResourceAdapterLuid(HANDLE hResource, LUID* pLuid);

    new void RegisterStereoStatusWindow(HWND WindowHandle, uint wMsg, out uint pdwCookie);

    new void RegisterStereoStatusEvent(HANDLE hEvent, out uint pdwCookie);

    [PreserveSig]
    new void UnregisterStereoStatus(uint dwCookie);

    new void RegisterOcclusionStatusWindow(HWND WindowHandle, uint wMsg, out uint pdwCookie);

    new void RegisterOcclusionStatusEvent(HANDLE hEvent, out uint pdwCookie);

    [PreserveSig]
    new void UnregisterOcclusionStatus(uint dwCookie);

    new unsafe void CreateSwapChainForComposition([MarshalAs(UnmanagedType.IUnknown)] object pDevice, DXGI_SWAP_CHAIN_DESC1* pDesc, [Optional] IDXGIOutput pRestrictToOutput, out IDXGISwapChain1 ppSwapChain);

    [PreserveSig]
    new DXGI_CREATE_FACTORY_FLAGS GetCreationFlags();

    new unsafe void EnumAdapterByLuid(LUID AdapterLuid, Guid* riid, [MarshalAs(UnmanagedType.IUnknown)] out object ppvAdapter);

    new unsafe void EnumWarpAdapter(Guid* riid, [MarshalAs(UnmanagedType.IUnknown)] out object ppvAdapter);

    /// <summary>Informs an application of the features that are available on the current graphics driver.</summary>
    unsafe void CheckFeatureSupport(DXGI_FEATURE Feature, void* pFeatureSupportData, uint FeatureSupportDataSize);
}
