/*
 * Exposes a content decryption module. It takes a content enabler and a PMP host app, hands out a
 * suspend notifier, opens key sessions that report through a callbacks object, and builds trusted
 * inputs from content init data. Byte arrays travel as a pointer plus a separate size argument.
 * Protection system IDs come back as a raw pointer that the runtime does not manage.
 */
#pragma warning disable
namespace Windows.Win32.Media.MediaFoundation;

[global::System.Runtime.InteropServices.ComImport()]
[global::System.Runtime.InteropServices.Guid("87BE986C-10BE-4943-BF48-4B54CE1983A2")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows10.0.19041")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public interface IMFContentDecryptionModule
{
    void SetContentEnabler(IMFContentEnabler contentEnabler, IMFAsyncResult result);

    void GetSuspendNotify(out IMFCdmSuspendNotify notify);

    void SetPMPHostApp(IMFPMPHostApp pmpHostApp);

    void CreateSession(MF_MEDIAKEYSESSION_TYPE sessionType, IMFContentDecryptionModuleSessionCallbacks callbacks, out IMFContentDecryptionModuleSession session);

    /// <summary>
    /// Only a pointer to the array's first byte crosses to native code, so certificateSize must
    /// equal the array length; for a 256-byte certificate, pass 256.
    /// </summary>
    void SetServerCertificate([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPArray, SizeParamIndex = 1)] byte[] certificate, uint certificateSize);

    void CreateTrustedInput([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPArray, SizeParamIndex = 1)] byte[] contentInitData, uint contentInitDataSize, out IMFTrustedInput trustedInput);

    /// <summary>
    /// systemIds receives a pointer to count consecutive GUIDs. Because it is a raw pointer, the
    /// runtime neither copies that memory nor frees it.
    /// </summary>
    unsafe void GetProtectionSystemIds(global::System.Guid** systemIds, out uint count);
}
