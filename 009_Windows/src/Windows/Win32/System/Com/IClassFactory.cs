using System;
using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;

namespace Windows.Win32.System.Com;

[ComImport]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
[Guid("00000001-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[SupportedOSPlatform("windows5.0")]
public interface IClassFactory
{
    unsafe void CreateInstance([MarshalAs(UnmanagedType.IUnknown)] [In] [Optional] object pUnkOuter, Guid* riid, out void* ppvObject);

    void LockServer(Foundation.BOOL fLock);
}
