using System;
using System.CodeDom.Compiler;
using System.Runtime.Versioning;

namespace Windows.Win32.Media.MediaFoundation;

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
[SupportedOSPlatform("windows8.0")]
[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("72D6135B-35E9-412C-B926-FD5265F2A885")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
public interface IMFCaptureSink
{
    unsafe void GetOutputMediaType(uint dwSinkStreamIndex, [global::System.Runtime.InteropServices.Optional] IMFMediaType_unmanaged** ppMediaType);

    unsafe void GetService(uint dwSinkStreamIndex, Guid* rguidService, Guid* riid, [global::System.Runtime.InteropServices.Optional] Windows.Win32.System.Com.IUnknown** ppUnknown);

    unsafe void AddStream(uint dwSourceStreamIndex, IMFMediaType pMediaType, [global::System.Runtime.InteropServices.Optional] IMFAttributes pAttributes, [global::System.Runtime.InteropServices.Optional] uint* pdwSinkStreamIndex);

    void Prepare();

    void RemoveAllStreams();
}
