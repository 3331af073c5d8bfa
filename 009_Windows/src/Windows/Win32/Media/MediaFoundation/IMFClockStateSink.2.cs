/*
 * Declares the COM clock-state sink, a callback interface whose five notifications each receive a
 * system time when a clock starts, stops, pauses, restarts or changes rate. OnClockStart also gets
 * a start offset and OnClockSetRate the new rate. None of the methods uses PreserveSig, so a
 * managed exception becomes a failing HRESULT for the native caller.
 */
#pragma warning disable
namespace Windows.Win32.Media.MediaFoundation;

[global::System.Runtime.InteropServices.ComImport()]
[global::System.Runtime.InteropServices.Guid("F6696E82-74F7-4F3D-A178-8A5E09C3659F")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public interface IMFClockStateSink
{
    void OnClockStart(long hnsSystemTime, long llClockStartOffset);

    void OnClockStop(long hnsSystemTime);

    void OnClockPause(long hnsSystemTime);

    void OnClockRestart(long hnsSystemTime);

    void OnClockSetRate(long hnsSystemTime, float flRate);
}
