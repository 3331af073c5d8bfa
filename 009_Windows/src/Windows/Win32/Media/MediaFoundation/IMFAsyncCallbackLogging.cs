using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;

namespace Windows.Win32.Media.MediaFoundation;

[SupportedOSPlatform("windows8.0")]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
[Guid("C7A4DCA1-F5F0-47B6-B92B-BF0106D25791")]
[ComImport]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IMFAsyncCallbackLogging : IMFAsyncCallback
{
    new void GetParameters(out uint pdwFlags, out uint pdwQueue);

    new void Invoke(IMFAsyncResult pAsyncResult);

    [PreserveSig]
    unsafe void* GetObjectPointer();

    [PreserveSig]
    uint GetObjectTag();
}
