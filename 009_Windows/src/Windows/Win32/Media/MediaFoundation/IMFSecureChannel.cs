using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;

namespace Windows.Win32.Media.MediaFoundation;

[ComImport]
[Guid("D0AE555D-3B12-4D97-B060-0990BC5AEB67")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[SupportedOSPlatform("windows6.0.6000")]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public interface IMFSecureChannel
{
    unsafe void GetCertificate(
        byte** ppCert,
        out uint pcbCert);
    void SetupSession(
        in byte pbEncryptedSessionKey,
        uint cbSessionKey);
}
