/*
 * Declares the COM contract for a protected media path host that holds its process alive between
 * paired lock calls and creates objects by CLSID.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
[global::System.Runtime.InteropServices.Guid("F70CA1A9-FDC7-4782-B994-ADFFB1C98606")]
public interface IMFPMPHost
{
    void LockProcess();
    void UnlockProcess();
    /// <summary>
    /// pStream carries data for the new object; ppv is a raw pointer for riid that holds a
    /// reference the caller releases.
    /// </summary>
    unsafe void CreateObjectByCLSID(global::System.Guid* clsid, global::Windows.Win32.System.Com.IStream pStream, global::System.Guid* riid, out void* ppv);
}
