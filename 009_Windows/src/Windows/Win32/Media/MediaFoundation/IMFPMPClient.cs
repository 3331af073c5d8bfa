/*
 * Declares the COM contract that hands an object the protected media path host it should use,
 * through which it can then create objects by CLSID.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
[global::System.Runtime.InteropServices.Guid("6C4E655D-EAD8-4421-B6B9-54DCDBBDF820")]
public interface IMFPMPClient
{
    void SetPMPHost(IMFPMPHost pPMPHost);
}
