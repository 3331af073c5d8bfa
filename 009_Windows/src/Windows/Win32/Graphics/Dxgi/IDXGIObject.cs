using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Windows.Win32.Foundation;
using Windows.Win32.Graphics.Dxgi.Common;

namespace Windows.Win32.Graphics.Dxgi;

[ComImport]
[Guid("AEC22FB8-76F3-4639-9BE0-28EB43A67A2E")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public interface IDXGIObject
{
  unsafe void SetPrivateData(Guid* Name, uint DataSize, void* pData);

  unsafe void SetPrivateDataInterface(Guid* Name, [Optional][MarshalAs(UnmanagedType.IUnknown)] object? pUnknown);

  unsafe void GetPrivateData(Guid* Name, ref uint pDataSize, void* pData);

  unsafe void GetParent(Guid* riid, [MarshalAs(UnmanagedType.IUnknown)] out object? ppParent);
}
