using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;

namespace Windows.Win32.Media.MediaFoundation;

[ComImport]
[Guid("97EC2EA4-0E42-4937-97AC-9D6D328824E1")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[SupportedOSPlatform("windows6.0.6000")]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public interface IMFShutdown
{
    void Shutdown();
    unsafe void GetShutdownStatus(
        MFSHUTDOWN_STATUS* pStatus);
}
