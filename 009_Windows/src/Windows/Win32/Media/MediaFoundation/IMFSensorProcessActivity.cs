using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Windows.Win32.Foundation;
using FILETIME = System.Runtime.InteropServices.ComTypes.FILETIME;

namespace Windows.Win32.Media.MediaFoundation;

[ComImport]
[Guid("39DC7F4A-B141-4719-813C-A7F46162A2B8")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[SupportedOSPlatform("windows10.0.15063")]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public interface IMFSensorProcessActivity
{
    void GetProcessId(
        out uint pPID);
    unsafe void GetStreamingState(
        BOOL* pfStreaming);
    unsafe void GetStreamingMode(
        MFSensorDeviceMode* pMode);
    unsafe void GetReportTime(
        FILETIME* pft);
}
