using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;

namespace Windows.Win32.Media.MediaFoundation;

[ComImport]
[Guid("8E36395F-C7B9-43C4-A54D-512B4AF63C95")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[SupportedOSPlatform("windows6.0.6000")]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public interface IMFSampleProtection
{
    void GetInputProtectionVersion(
        out uint pdwVersion);
    void GetOutputProtectionVersion(
        out uint pdwVersion);
    unsafe void GetProtectionCertificate(
        uint dwVersion,
        byte** ppCert,
        out uint pcbCert);
    unsafe void InitOutputProtection(
        uint dwVersion,
        uint dwOutputId,
        in byte pbCert,
        uint cbCert,
        byte** ppbSeed,
        out uint pcbSeed);
    void InitInputProtection(
        uint dwVersion,
        uint dwInputId,
        in byte pbSeed,
        uint cbSeed);
}
