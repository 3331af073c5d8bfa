/*
 * Declares the COM contract that gives an object the app-side protected media path host, whose
 * ActivateClassById creates classes by string ID rather than by CLSID.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows8.0")]
[global::System.Runtime.InteropServices.Guid("C004F646-BE2C-48F3-93A2-A0983EBA1108")]
public interface IMFPMPClientApp
{
    void SetPMPHost(IMFPMPHostApp pPMPHost);
}
