/*
 * Declares the COM contract of a protected media path server: paired process locks and creation of
 * objects by CLSID without any stream.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
[global::System.Runtime.InteropServices.Guid("994E23AF-1CC2-493C-B9FA-46F1CB040FA4")]
public interface IMFPMPServer
{
    void LockProcess();
    void UnlockProcess();
    /// <summary>
    /// ppObject is a raw interface pointer for riid, carrying a reference that the caller must
    /// release.
    /// </summary>
    unsafe void CreateObjectByCLSID(global::System.Guid* clsid, global::System.Guid* riid, out void* ppObject);
}
