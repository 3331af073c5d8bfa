using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Windows.Win32.Foundation;
using Windows.Win32.Graphics.Dxgi.Common;

namespace Windows.Win32.Graphics.Dxgi;

[ComImport]
[Guid("AE02EEDB-C735-4690-8D52-5A8DC20213AA")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public interface IDXGIOutput : IDXGIObject
{
  new unsafe void SetPrivateData(Guid* Name, uint DataSize, void* pData);

  new unsafe void SetPrivateDataInterface(Guid* Name, [Optional][MarshalAs(UnmanagedType.IUnknown)] object? pUnknown);

  new unsafe void GetPrivateData(Guid* Name, ref uint pDataSize, void* pData);

  new unsafe void GetParent(Guid* riid, [MarshalAs(UnmanagedType.IUnknown)] out object? ppParent);

  DXGI_OUTPUT_DESC GetDesc();

  unsafe void GetDisplayModeList(DXGI_FORMAT EnumFormat, DXGI_ENUM_MODES Flags, ref uint pNumModes, [Optional] DXGI_MODE_DESC* pDesc);

  unsafe void FindClosestMatchingMode(DXGI_MODE_DESC* pModeToMatch, DXGI_MODE_DESC* pClosestMatch, [Optional][MarshalAs(UnmanagedType.IUnknown)] object? pConcernedDevice);

  void WaitForVBlank();

  void TakeOwnership([MarshalAs(UnmanagedType.IUnknown)] object? pDevice, BOOL Exclusive);

  [MethodImpl(MethodImplOptions.PreserveSig)]
  void ReleaseOwnership();

  unsafe void GetGammaControlCapabilities(DXGI_GAMMA_CONTROL_CAPABILITIES* pGammaCaps);

  unsafe void SetGammaControl(DXGI_GAMMA_CONTROL* pArray);

  unsafe void GetGammaControl(DXGI_GAMMA_CONTROL* pArray);

  void SetDisplaySurface(IDXGISurface? pScanoutSurface);

  void GetDisplaySurfaceData(IDXGISurface? pDestination);

  unsafe void GetFrameStatistics(DXGI_FRAME_STATISTICS* pStats);
}
