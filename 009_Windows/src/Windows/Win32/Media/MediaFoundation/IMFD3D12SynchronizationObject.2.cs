/*
 * Lets a caller have an event signaled on final resource release, and return the object to its
 * starting state with Reset. It carries no SupportedOSPlatform attribute, so the platform analyzer
 * raises no version warning for it.
 */
#pragma warning disable
namespace Windows.Win32.Media.MediaFoundation;

[global::System.Runtime.InteropServices.ComImport()]
[global::System.Runtime.InteropServices.Guid("802302B0-82DE-45E1-B421-F19EE5BDAF23")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public interface IMFD3D12SynchronizationObject
{
    void SignalEventOnFinalResourceRelease(global::Windows.Win32.Foundation.HANDLE hEvent);

    void Reset();
}
