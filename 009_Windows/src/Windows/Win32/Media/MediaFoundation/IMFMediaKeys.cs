/*
 * Creates key sessions for one key system, names that system, can be shut down, and hands out an
 * IMFCdmSuspendNotify.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("5CB31C05-61FF-418F-AFDA-CAAF41421A38")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows8.1")]
public interface IMFMediaKeys
{
    /// <summary>
    /// initData and customData are raw byte pointers, with lengths cb and cbCustomData. initData
    /// and cb may be omitted. notify is required and is the callback the new session reports to.
    /// </summary>
    unsafe void CreateSession([global::System.Runtime.InteropServices.Optional] Windows.Win32.Foundation.BSTR mimeType, [global::System.Runtime.InteropServices.Optional] byte* initData, [global::System.Runtime.InteropServices.Optional] uint cb, [global::System.Runtime.InteropServices.Optional] byte* customData, uint cbCustomData, IMFMediaKeySessionNotify notify, out IMFMediaKeySession ppSession);

    string KeySystem
    {
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        get;
    }
    void Shutdown();
    void GetSuspendNotify(out IMFCdmSuspendNotify notify);
}
