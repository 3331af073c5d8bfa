using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Windows.Win32.Foundation;
using Windows.Win32.Graphics.Dxgi.Common;

namespace Windows.Win32.Graphics.Dxgi;

[ComImport]
[Guid("310D36A0-D2E7-4C0A-AA04-6A9D23B8886A")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public interface IDXGISwapChain : IDXGIDeviceSubObject
{
  new unsafe void SetPrivateData(Guid* Name, uint DataSize, void* pData);

  new unsafe void SetPrivateDataInterface(Guid* Name, [Optional][MarshalAs(UnmanagedType.IUnknown)] object? pUnknown);

  new unsafe void GetPrivateData(Guid* Name, ref uint pDataSize, void* pData);

  new unsafe void GetParent(Guid* riid, [MarshalAs(UnmanagedType.IUnknown)] out object? ppParent);

  new unsafe void GetDevice(Guid* riid, [MarshalAs(UnmanagedType.IUnknown)] out object? ppDevice);

  [MethodImpl(MethodImplOptions.PreserveSig)]
  HRESULT Present(uint SyncInterval, DXGI_PRESENT Flags);

  unsafe void GetBuffer(uint Buffer, Guid* riid, [MarshalAs(UnmanagedType.IUnknown)] out object? ppSurface);

  void SetFullscreenState(BOOL Fullscreen, [Optional] IDXGIOutput? pTarget);

  unsafe void GetFullscreenState([Optional] BOOL* pFullscreen, [Optional] IDXGIOutput_unmanaged** ppTarget);

  DXGI_SWAP_CHAIN_DESC GetDesc();

  void ResizeBuffers(uint BufferCount, uint Width, uint Height, DXGI_FORMAT NewFormat, [MarshalAs(UnmanagedType.U4)] DXGI_SWAP_CHAIN_FLAG SwapChainFlags);

  unsafe void ResizeTarget(DXGI_MODE_DESC* pNewTargetParameters);

  void GetContainingOutput(out IDXGIOutput? ppOutput);

  unsafe void GetFrameStatistics(DXGI_FRAME_STATISTICS* pStats);

  void GetLastPresentCount(out uint pLastPresentCount);
}
