using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Windows.Win32.Foundation;

namespace Windows.Win32.Media.MediaFoundation;

[SupportedOSPlatform("windows6.0.6000")]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
[Guid("6D66D782-1D4F-4DB7-8C63-CB8C77F1EF5E")]
[ComImport]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IMFByteStreamBuffering
{
    unsafe void SetBufferingParams(MFBYTESTREAM_BUFFERING_PARAMS* pParams);
    void EnableBuffering(BOOL fEnable);
    void StopBuffering();
}
