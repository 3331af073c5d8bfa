using System;
using System.CodeDom.Compiler;
using System.Runtime.Versioning;

namespace Windows.Win32.Media.MediaFoundation;

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
[SupportedOSPlatform("windows8.1")]
[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("F9E4219E-6197-4B5E-B888-BEE310AB2C59")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
public interface IMFCaptureSink2 : IMFCaptureSink
{
    unsafe new void GetOutputMediaType(uint dwSinkStreamIndex, [global::System.Runtime.InteropServices.Optional] IMFMediaType_unmanaged** ppMediaType);

    unsafe new void GetService(uint dwSinkStreamIndex, Guid* rguidService, Guid* riid, [global::System.Runtime.InteropServices.Optional] Windows.Win32.System.Com.IUnknown** ppUnknown);

    unsafe new void AddStream(uint dwSourceStreamIndex, IMFMediaType pMediaType, [global::System.Runtime.InteropServices.Optional] IMFAttributes pAttributes, [global::System.Runtime.InteropServices.Optional] uint* pdwSinkStreamIndex);

    new void Prepare();

    new void RemoveAllStreams();

    void SetOutputMediaType(uint dwStreamIndex, IMFMediaType pMediaType, [global::System.Runtime.InteropServices.Optional] IMFAttributes pEncodingAttributes);
}
