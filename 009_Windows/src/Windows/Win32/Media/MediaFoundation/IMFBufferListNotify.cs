using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;

namespace Windows.Win32.Media.MediaFoundation;

[SupportedOSPlatform("windows8.1")]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
[Guid("24CD47F7-81D8-4785-ADB2-AF697A963CD2")]
[ComImport]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IMFBufferListNotify
{
    [PreserveSig]
    void OnAddSourceBuffer();

    [PreserveSig]
    void OnRemoveSourceBuffer();
}
