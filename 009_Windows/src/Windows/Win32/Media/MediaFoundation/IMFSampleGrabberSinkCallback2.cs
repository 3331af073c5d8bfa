using System;
using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;

namespace Windows.Win32.Media.MediaFoundation;

[ComImport]
[Guid("ca86aa50-c46e-429e-ab27-16d6ac6844cb")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[SupportedOSPlatform("windows6.1")]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public interface IMFSampleGrabberSinkCallback2 : IMFSampleGrabberSinkCallback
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
    new void OnSetPresentationClock(
        IMFPresentationClock pPresentationClock);
    new unsafe void OnProcessSample(
        Guid* guidMajorMediaType,
        uint dwSampleFlags,
        long llSampleTime,
        long llSampleDuration,
        in byte pSampleBuffer,
        uint dwSampleSize);
    new void OnShutdown();
    unsafe void OnProcessSampleEx(
        Guid* guidMajorMediaType,
        uint dwSampleFlags,
        long llSampleTime,
        long llSampleDuration,
        in byte pSampleBuffer,
        uint dwSampleSize,
        IMFAttributes pAttributes);
}
