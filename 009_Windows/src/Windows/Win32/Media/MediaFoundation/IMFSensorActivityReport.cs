using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Windows.Win32.Foundation;

namespace Windows.Win32.Media.MediaFoundation;

[ComImport]
[Guid("3E8C4BE1-A8C2-4528-90DE-2851BDE5FEAD")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[SupportedOSPlatform("windows10.0.15063")]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public interface IMFSensorActivityReport
{
    void GetFriendlyName(
        PWSTR FriendlyName,
        uint cchFriendlyName,
        out uint pcchWritten);
    void GetSymbolicLink(
        PWSTR SymbolicLink,
        uint cchSymbolicLink,
        out uint pcchWritten);
    void GetProcessCount(
        out uint pcCount);
    void GetProcessActivity(
        uint Index,
        out IMFSensorProcessActivity ppProcessActivity);
}
