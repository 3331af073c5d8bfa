using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using global::Windows.Win32.Foundation;

namespace Windows.Win32.Media.MediaFoundation;

/// <include file='IMFStreamingSinkConfig.xml' path='doc/member[@name="IMFSystemId"]/*' />
[SupportedOSPlatform("windows8.0")]
[ComImport]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR"), Guid("FFF4AF3A-1FC1-4EF9-A29B-D26C49E2F31A"),
 InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IMFSystemId
{
    /// <include file='IMFStreamingSinkConfig.xml' path='doc/member[@name="IMFSystemId.GetData"]/*' />
    unsafe void GetData(out uint size, byte** data);
    /// <include file='IMFStreamingSinkConfig.xml' path='doc/member[@name="IMFSystemId.Setup"]/*' />
    unsafe void Setup(uint stage, uint cbIn, in byte pbIn, out uint pcbOut, byte** ppbOut);
}

/// <include file='IMFStreamingSinkConfig.xml' path='doc/member[@name="IMFStreamingSinkConfig"]/*' />
[SupportedOSPlatform("windows6.1")]
[ComImport]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR"), Guid("9DB7AA41-3CC5-40D4-8509-555804AD34CC"),
 InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IMFStreamingSinkConfig
{
    /// <include file='IMFStreamingSinkConfig.xml' path='doc/member[@name="IMFStreamingSinkConfig.StartStreaming"]/*' />
    void StartStreaming(BOOL fSeekOffsetIsByteOffset, ulong qwSeekOffset);
}
