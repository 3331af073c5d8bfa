using System;
using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Windows.Win32.Foundation;

namespace Windows.Win32.Media.MediaFoundation;

[SupportedOSPlatform("windows6.0.6000")]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
[Guid("A0638C2B-6465-4395-9AE7-A321A9FD2856")]
[ComImport]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IMFAudioPolicy
{
    unsafe void SetGroupingParam(Guid* rguidClass);

    unsafe void GetGroupingParam(Guid* pguidClass);

    void SetDisplayName(PCWSTR pszName);

    unsafe void GetDisplayName(PWSTR* pszName);

    void SetIconPath(PCWSTR pszPath);

    unsafe void GetIconPath(PWSTR* pszPath);
}
