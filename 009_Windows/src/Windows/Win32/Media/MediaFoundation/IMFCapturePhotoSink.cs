using System;
using System.CodeDom.Compiler;
using System.Runtime.Versioning;

namespace Windows.Win32.Media.MediaFoundation;

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
[SupportedOSPlatform("windows8.0")]
[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("D2D43CC8-48BB-4AA7-95DB-10C06977E777")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
public interface IMFCapturePhotoSink : IMFCaptureSink
{
    unsafe void GetOutputMediaType(uint dwSinkStreamIndex, [global::System.Runtime.InteropServices.Optional] IMFMediaType_unmanaged** ppMediaType);

    unsafe void GetService(uint dwSinkStreamIndex, Guid* rguidService, Guid* riid, [global::System.Runtime.InteropServices.Optional] Windows.Win32.System.Com.IUnknown** ppUnknown);

    unsafe void AddStream(uint dwSourceStreamIndex, IMFMediaType pMediaType, [global::System.Runtime.InteropServices.Optional] IMFAttributes pAttributes, [global::System.Runtime.InteropServices.Optional] uint* pdwSinkStreamIndex);

    void Prepare();

    void RemoveAllStreams();

    void SetOutputFileName(Windows.Win32.Foundation.PCWSTR fileName);

    void SetSampleCallback(IMFCaptureEngineOnSampleCallback pCallback);

    void SetOutputByteStream(IMFByteStream pByteStream);
}
