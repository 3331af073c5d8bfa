/*
 * Declares the app-side counterpart of the protected media path host, which identifies classes by
 * string ID instead of CLSID.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows8.0")]
[global::System.Runtime.InteropServices.Guid("84D2054A-3AA1-4728-A3B0-440A418CF49C")]
public interface IMFPMPHostApp
{
    /// <summary>
    /// Each LockProcess needs a matching UnlockProcess; between the two calls, the hosting process
    /// is kept from shutting down.
    /// </summary>
    void LockProcess();
    void UnlockProcess();
    unsafe void ActivateClassById(global::Windows.Win32.Foundation.PCWSTR id, global::Windows.Win32.System.Com.IStream pStream, global::System.Guid* riid, out void* ppv);
}
