using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using Windows.Win32.Graphics.Dxgi.Common;

namespace Windows.Win32.Graphics.Dxgi;

[ComImport]
[Guid("CAFCB56C-6AC3-4889-BF47-9E23BBD260EC")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public interface IDXGISurface : IDXGIDeviceSubObject
{
  new unsafe void SetPrivateData(Guid* Name, uint DataSize, void* pData);

  new unsafe void SetPrivateDataInterface(Guid* Name, [Optional][MarshalAs(UnmanagedType.IUnknown)] object? pUnknown);

  new unsafe void GetPrivateData(Guid* Name, ref uint pDataSize, void* pData);

  new unsafe void GetParent(Guid* riid, [MarshalAs(UnmanagedType.IUnknown)] out object? ppParent);

  new unsafe void GetDevice(Guid* riid, [MarshalAs(UnmanagedType.IUnknown)] out object? ppDevice);

  DXGI_SURFACE_DESC GetDesc();

  unsafe void Map(DXGI_MAPPED_RECT* pLockedRect, DXGI_MAP_FLAGS MapFlags);

  void Unmap();
}
