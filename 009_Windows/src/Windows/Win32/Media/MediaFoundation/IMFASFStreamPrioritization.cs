using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;

namespace Windows.Win32.Media.MediaFoundation;

[SupportedOSPlatform("windows6.0.6000")]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
[Guid("699BDC27-BBAF-49FF-8E38-9C39C9B5E088")]
[ComImport]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IMFASFStreamPrioritization
{
    void GetStreamCount(out uint pdwStreamCount);
    void GetStream(uint dwStreamIndex, out ushort pwStreamNumber, out ushort pwStreamFlags);
    void AddStream(ushort wStreamNumber, ushort wStreamFlags);
    void RemoveStream(uint dwStreamIndex);
    void Clone(out IMFASFStreamPrioritization ppIStreamPrioritization);
}
