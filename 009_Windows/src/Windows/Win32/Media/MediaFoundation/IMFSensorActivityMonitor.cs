using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;

namespace Windows.Win32.Media.MediaFoundation;

[ComImport]
[Guid("D0CEF145-B3F4-4340-A2E5-7A5080CA05CB")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[SupportedOSPlatform("windows10.0.15063")]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public interface IMFSensorActivityMonitor
{
    void Start();
    void Stop();
}
