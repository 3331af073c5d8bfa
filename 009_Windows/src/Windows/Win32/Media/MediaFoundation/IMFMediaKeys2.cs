/*
 * Adds typed session creation, a server certificate and error mapping to media keys. Every base
 * member is first repeated with new in its native order.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("45892507-AD66-4DE2-83A2-ACBB13CD8D43")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
public interface IMFMediaKeys2 : IMFMediaKeys
{
    new unsafe void CreateSession([global::System.Runtime.InteropServices.Optional] Windows.Win32.Foundation.BSTR mimeType, [global::System.Runtime.InteropServices.Optional] byte* initData, [global::System.Runtime.InteropServices.Optional] uint cb, [global::System.Runtime.InteropServices.Optional] byte* customData, uint cbCustomData, IMFMediaKeySessionNotify notify, out IMFMediaKeySession ppSession);

    new string KeySystem
    {
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        get;
    }
    new void Shutdown();
    new void GetSuspendNotify(out IMFCdmSuspendNotify notify);
    /// <summary>
    /// No init data is passed here. IMFMediaKeySession2 has its own GenerateRequest for that.
    /// </summary>
    void CreateSession2(MF_MEDIAKEYSESSION_TYPE eSessionType, IMFMediaKeySessionNotify2 pMFMediaKeySessionNotify2, out IMFMediaKeySession2 ppSession);
    /// <summary>
    /// The certificate is a raw byte pointer to cb bytes and may be null, as marked Optional.
    /// </summary>
    unsafe void SetServerCertificate([global::System.Runtime.InteropServices.Optional] byte* pbServerCertificate, uint cb);
    /// <summary>
    /// Maps systemCode to another HRESULT written through code. Both are data, so only the call's
    /// own HRESULT can throw.
    /// </summary>
    unsafe void GetDOMException(Windows.Win32.Foundation.HRESULT systemCode, Windows.Win32.Foundation.HRESULT* code);
}
