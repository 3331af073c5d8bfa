using System.CodeDom.Compiler;

namespace Windows.Win32.Media.MediaFoundation;

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("802302B0-82DE-45E1-B421-F19EE5BDAF23")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
public interface IMFD3D12SynchronizationObject
{
    void SignalEventOnFinalResourceRelease(Windows.Win32.Foundation.HANDLE hEvent);

    void Reset();
}
