using System;
using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;

namespace Windows.Win32.Media.MediaFoundation;

[ComImport]
[Guid("3137F1CD-FE5E-4805-A5D8-FB477448CB3D")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[SupportedOSPlatform("windows6.1")]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public interface IMFSinkWriter
{
    void AddStream(
        IMFMediaType pTargetMediaType,
        out uint pdwStreamIndex);
    void SetInputMediaType(
        uint dwStreamIndex,
        IMFMediaType pInputMediaType,
        [Optional] IMFAttributes pEncodingParameters);
    void BeginWriting();
    void WriteSample(
        uint dwStreamIndex,
        IMFSample pSample);
    void SendStreamTick(
        uint dwStreamIndex,
        long llTimestamp);
    unsafe void PlaceMarker(
        uint dwStreamIndex,
        void* pvContext);
    void NotifyEndOfSegment(
        uint dwStreamIndex);
    void Flush(
        uint dwStreamIndex);
    void Finalize();
    unsafe void GetServiceForStream(
        uint dwStreamIndex,
        Guid* guidService,
        Guid* riid,
        out void* ppvObject);
    unsafe void GetStatistics(
        uint dwStreamIndex,
        MF_SINK_WRITER_STATISTICS* pStats);
}
