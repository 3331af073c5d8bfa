using System;
using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Windows.Win32.Foundation;

namespace Windows.Win32.Media.MediaFoundation;

[SupportedOSPlatform("windows8.0")]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
[Guid("A6B43F84-5C0A-42E8-A44D-B1857A76992F")]
[ComImport]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IMFByteStreamProxyClassFactory
{
    unsafe void CreateByteStreamProxy(IMFByteStream pByteStream, IMFAttributes pAttributes, Guid* riid, [MarshalAs(UnmanagedType.IUnknown)] out object ppvObject);
}
