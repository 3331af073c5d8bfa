using System;
using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;

namespace Windows.Win32.Media.MediaFoundation;

[ComImport]
[Guid("8c7b80bf-ee42-4b59-b1df-55668e1bdca8")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[SupportedOSPlatform("windows6.0.6000")]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public interface IMFSampleGrabberSinkCallback : IMFClockStateSink
{
    new void OnClockStart(
        long hnsSystemTime,
        long llClockStartOffset);
    new void OnClockStop(
        long hnsSystemTime);
    new void OnClockPause(
        long hnsSystemTime);
    new void OnClockRestart(
        long hnsSystemTime);
    new void OnClockSetRate(
        long hnsSystemTime,
        float flRate);
    void OnSetPresentationClock(
        IMFPresentationClock pPresentationClock);
    unsafe void OnProcessSample(
        Guid* guidMajorMediaType,
        uint dwSampleFlags,
        long llSampleTime,
        long llSampleDuration,
        in byte pSampleBuffer,
        uint dwSampleSize);
    void OnShutdown();
}
