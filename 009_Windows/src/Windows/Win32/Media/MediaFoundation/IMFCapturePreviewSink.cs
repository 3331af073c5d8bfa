using System;
using System.CodeDom.Compiler;
using System.Runtime.Versioning;

namespace Windows.Win32.Media.MediaFoundation;

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
[SupportedOSPlatform("windows8.0")]
[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("77346CFD-5B49-4D73-ACE0-5B52A859F2E0")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
public interface IMFCapturePreviewSink : IMFCaptureSink
{
    unsafe void GetOutputMediaType(uint dwSinkStreamIndex, [global::System.Runtime.InteropServices.Optional] IMFMediaType_unmanaged** ppMediaType);

    unsafe void GetService(uint dwSinkStreamIndex, Guid* rguidService, Guid* riid, [global::System.Runtime.InteropServices.Optional] Windows.Win32.System.Com.IUnknown** ppUnknown);

    unsafe void AddStream(uint dwSourceStreamIndex, IMFMediaType pMediaType, [global::System.Runtime.InteropServices.Optional] IMFAttributes pAttributes, [global::System.Runtime.InteropServices.Optional] uint* pdwSinkStreamIndex);

    void Prepare();

    void RemoveAllStreams();

    void SetRenderHandle(Windows.Win32.Foundation.HANDLE handle);

    void SetRenderSurface([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pSurface);

    unsafe void UpdateVideo([global::System.Runtime.InteropServices.Optional] MFVideoNormalizedRect* pSrc, [global::System.Runtime.InteropServices.Optional] Windows.Win32.Foundation.RECT* pDst, [global::System.Runtime.InteropServices.Optional] Windows.Win32.Foundation.COLORREF* pBorderClr);

    void SetSampleCallback(uint dwStreamSinkIndex, IMFCaptureEngineOnSampleCallback pCallback);

    unsafe void GetMirrorState(Windows.Win32.Foundation.BOOL* pfMirrorState);

    void SetMirrorState(Windows.Win32.Foundation.BOOL fMirrorState);

    void GetRotation(uint dwStreamIndex, out uint pdwRotationValue);

    void SetRotation(uint dwStreamIndex, uint dwRotationValue);

    void SetCustomSink(IMFMediaSink pMediaSink);
}
