using System;
using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Windows.Win32.System.Com.StructuredStorage;

namespace Windows.Win32.Media.MediaFoundation;

[ComImport]
[Guid("26AFEA53-D9ED-42B5-AB80-E64F9EE34779")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[SupportedOSPlatform("windows8.0")]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public interface IMFSeekInfo
{
    unsafe void GetNearestKeyFrames(
        Guid* pguidTimeFormat,
        in PROPVARIANT pvarStartPosition,
        out PROPVARIANT pvarPreviousKeyFrame,
        out PROPVARIANT pvarNextKeyFrame);
}
