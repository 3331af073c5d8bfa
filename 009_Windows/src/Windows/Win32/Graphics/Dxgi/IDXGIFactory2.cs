using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Windows.Win32.Foundation;

namespace Windows.Win32.Graphics.Dxgi;

/// <summary>Implements methods for generating DXGI objects.</summary>
[SupportedOSPlatform("windows8.0")]
[ComImport, Guid("50C83A1C-E072-4C48-87B0-3630FA36A6D0"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public interface IDXGIFactory2 : IDXGIFactory1, IDXGIFactory, IDXGIObject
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

    /// <summary>Determines whether to use stereo mode.</summary>
    [PreserveSig]
    BOOL IsWindowedStereoEnabled();

    /// <summary>Creates a swap chain that associates the corresponding buffer contents with an <c>HWND</c> handle.</summary>
    unsafe void CreateSwapChainForHwnd([MarshalAs(UnmanagedType.IUnknown)] object pDevice, HWND hWnd, DXGI_SWAP_CHAIN_DESC1* pDesc, [Optional] DXGI_SWAP_CHAIN_FULLSCREEN_DESC* pFullscreenDesc, [Optional] IDXGIOutput pRestrictToOutput, out IDXGISwapChain1 ppSwapChain);

    /// <summary>Creates a swap chain that is associated with a <b>CoreWindow</b> object for the output display.</summary>
    unsafe void CreateSwapChainForCoreWindow([MarshalAs(UnmanagedType.IUnknown)] object pDevice, [MarshalAs(UnmanagedType.IUnknown)] object pWindow, DXGI_SWAP_CHAIN_DESC1* pDesc, [Optional] IDXGIOutput pRestrictToOutput, out IDXGISwapChain1 ppSwapChain);

    /// <summary>Gets the LUID of the adapter that is associated with the device that created the specified shared resource.</summary>
    unsafe void GetSharedResourceAdapterLuid(HANDLE hResource, LUID* pLuid);

    /// <summary>Registers to receive notification of stereo status changes.</summary>
    void RegisterStereoStatusWindow(HWND WindowHandle, uint wMsg, out uint pdwCookie);

    /// <summary>Registers to receive notification of stereo status changes by signaling a specified event handle.</summary>
    void RegisterStereoStatusEvent(HANDLE hEvent, out uint pdwCookie);

    /// <summary>Unregisters a window or an event handle from receiving notification of stereo status.</summary>
    [PreserveSig]
    void UnregisterStereoStatus(uint dwCookie);

    /// <summary>Registers to receive notification of changes in occlusion status.</summary>
    void RegisterOcclusionStatusWindow(HWND WindowHandle, uint wMsg, out uint pdwCookie);

    /// <summary>Registers to receive notification of changes in occlusion status by using event signaling.</summary>
    void RegisterOcclusionStatusEvent(HANDLE hEvent, out uint pdwCookie);

    /// <summary>Unregisters a window or an event from receiving notification of occlusion status.</summary>
    [PreserveSig]
    void UnregisterOcclusionStatus(uint dwCookie);

    /// <summary>Creates a swap chain that you can use to send Direct3D content into the <b>DirectComposition</b> API or the <b>Windows.UI.Xaml</b> framework to compose in a window.</summary>
    unsafe void CreateSwapChainForComposition([MarshalAs(UnmanagedType.IUnknown)] object pDevice, DXGI_SWAP_CHAIN_DESC1* pDesc, [Optional] IDXGIOutput pRestrictToOutput, out IDXGISwapChain1 ppSwapChain);
}
