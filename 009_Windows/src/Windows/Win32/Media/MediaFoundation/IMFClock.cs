using System.CodeDom.Compiler;
using System.Runtime.Versioning;

namespace Windows.Win32.Media.MediaFoundation;

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
[SupportedOSPlatform("windows6.0.6000")]
[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("2EB1E945-18B8-4139-9B1A-D5D584818530")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
public interface IMFClock
{
    void GetClockCharacteristics(out uint pdwCharacteristics);

    void GetCorrelatedTime(uint dwReserved, out long pllClockTime, out long phnsSystemTime);

    void GetContinuityKey(out uint pdwContinuityKey);

    unsafe void GetState(uint dwReserved, MFCLOCK_STATE* peClockState);

    unsafe void GetProperties(MFCLOCK_PROPERTIES* pClockProperties);
}
