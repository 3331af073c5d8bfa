using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;

namespace Windows.Win32.Media.MediaFoundation;

[SupportedOSPlatform("windows6.0.6000")]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
[Guid("76B1BBDB-4EC8-4F36-B106-70A9316DF593")]
[ComImport]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IMFAudioStreamVolume
{
    void GetChannelCount(out uint pdwCount);
    void SetChannelVolume(uint dwIndex, float fLevel);
    void GetChannelVolume(uint dwIndex, out float pfLevel);

    void SetAllVolumes(
        uint dwCount,
        [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)]
        float[] pfVolumes
    );

    void GetAllVolumes(
        uint dwCount,
        [Out]
        [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)]
        float[] pfVolumes
    );
}
