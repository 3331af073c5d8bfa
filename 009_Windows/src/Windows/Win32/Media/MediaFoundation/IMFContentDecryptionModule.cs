using System;
using System.CodeDom.Compiler;
using System.Runtime.Versioning;

namespace Windows.Win32.Media.MediaFoundation;

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
[SupportedOSPlatform("windows10.0.19041")]
[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("87BE986C-10BE-4943-BF48-4B54CE1983A2")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
public interface IMFContentDecryptionModule
{
    void SetContentEnabler(IMFContentEnabler contentEnabler, IMFAsyncResult result);

    void GetSuspendNotify(out IMFCdmSuspendNotify notify);

    void SetPMPHostApp(IMFPMPHostApp pmpHostApp);

    void CreateSession(MF_MEDIAKEYSESSION_TYPE sessionType, IMFContentDecryptionModuleSessionCallbacks callbacks, out IMFContentDecryptionModuleSession session);

    void SetServerCertificate([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPArray, SizeParamIndex = 1)] byte[] certificate, uint certificateSize);

    void CreateTrustedInput([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPArray, SizeParamIndex = 1)] byte[] contentInitData, uint contentInitDataSize, out IMFTrustedInput trustedInput);

    unsafe void GetProtectionSystemIds(Guid** systemIds, out uint count);
}
