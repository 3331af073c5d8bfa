using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Windows.Win32.Foundation;

namespace Windows.Win32.Media.MediaFoundation;

[ComImport]
[Guid("683F7A5E-4A19-43CD-B1A9-DBF4AB3F7777")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[SupportedOSPlatform("windows10.0.15063")]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public interface IMFSensorActivitiesReport
{
    void GetCount(
        out uint pcCount);
    void GetActivityReport(
        uint Index,
        out IMFSensorActivityReport sensorActivityReport);
    void GetActivityReportByDeviceName(
        PCWSTR SymbolicName,
        out IMFSensorActivityReport sensorActivityReport);
}
