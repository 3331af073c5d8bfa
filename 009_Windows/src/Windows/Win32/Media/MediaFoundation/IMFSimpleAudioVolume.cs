using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Windows.Win32.Foundation;

namespace Windows.Win32.Media.MediaFoundation;

[ComImport]
[Guid("089EDF13-CF71-4338-8D13-9E569DBDC319")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[SupportedOSPlatform("windows6.0.6000")]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public interface IMFSimpleAudioVolume
{
    void SetMasterVolume(
        float fLevel);
    void GetMasterVolume(
        out float pfLevel);
    void SetMute(
        BOOL bMute);
    unsafe void GetMute(
        BOOL* pbMute);
}
