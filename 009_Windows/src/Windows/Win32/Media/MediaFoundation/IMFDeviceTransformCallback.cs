/*
 * Receives a notice each time a buffer is sent, with an attribute store for the callback and the
 * pin ID. A managed implementation that throws returns a failing HRESULT to its native caller.
 */
#pragma warning disable
namespace Windows.Win32.Media.MediaFoundation;

[global::System.Runtime.InteropServices.ComImport()]
[global::System.Runtime.InteropServices.Guid("6D5CB646-29EC-41FB-8179-8C4C6D750811")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows10.0.17134")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public interface IMFDeviceTransformCallback
{
    void OnBufferSent(global::Windows.Win32.Media.MediaFoundation.IMFAttributes pCallbackAttributes, uint pinId);
}
