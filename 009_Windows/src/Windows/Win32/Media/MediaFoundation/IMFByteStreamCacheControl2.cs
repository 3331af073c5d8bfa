using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Windows.Win32.Foundation;

namespace Windows.Win32.Media.MediaFoundation;

[SupportedOSPlatform("windows8.0")]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
[Guid("71CE469C-F34B-49EA-A56B-2D2A10E51149")]
[ComImport]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IMFByteStreamCacheControl2 : IMFByteStreamCacheControl
{
    new void StopBackgroundTransfer();

    unsafe void GetByteRanges(out uint pcRanges, MF_BYTE_STREAM_CACHE_RANGE** ppRanges);

    void SetCacheLimit(ulong qwBytes);

    unsafe void IsBackgroundTransferActive(BOOL* pfActive);
}
