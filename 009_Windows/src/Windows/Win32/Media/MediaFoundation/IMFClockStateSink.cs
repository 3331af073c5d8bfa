using System.CodeDom.Compiler;
using System.Runtime.Versioning;

namespace Windows.Win32.Media.MediaFoundation;

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
[SupportedOSPlatform("windows6.0.6000")]
[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("F6696E82-74F7-4F3D-A178-8A5E09C3659F")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
public interface IMFClockStateSink
{
    void OnClockStart(long hnsSystemTime, long llClockStartOffset);

    void OnClockStop(long hnsSystemTime);

    void OnClockPause(long hnsSystemTime);

    void OnClockRestart(long hnsSystemTime);

    void OnClockSetRate(long hnsSystemTime, float flRate);
}
