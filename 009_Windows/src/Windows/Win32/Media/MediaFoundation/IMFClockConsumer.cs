using System.CodeDom.Compiler;
using System.Runtime.Versioning;

namespace Windows.Win32.Media.MediaFoundation;

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
[SupportedOSPlatform("windows10.0.15063")]
[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("6EF2A662-47C0-4666-B13D-CBB717F2FA2C")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
public interface IMFClockConsumer
{
    void SetPresentationClock(IMFPresentationClock pPresentationClock);

    void GetPresentationClock(out IMFPresentationClock ppPresentationClock);
}
