using System;
using System.CodeDom.Compiler;
using System.Runtime.Versioning;

namespace Windows.Win32.Media.MediaFoundation;

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
[SupportedOSPlatform("windows8.0")]
[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("439A42A8-0D2C-4505-BE83-F79B2A05D5C4")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
public interface IMFCaptureSource
{
    unsafe void GetCaptureDeviceSource(MF_CAPTURE_ENGINE_DEVICE_TYPE mfCaptureEngineDeviceType, [global::System.Runtime.InteropServices.Optional] IMFMediaSource_unmanaged** ppMediaSource);

    unsafe void GetCaptureDeviceActivate(MF_CAPTURE_ENGINE_DEVICE_TYPE mfCaptureEngineDeviceType, [global::System.Runtime.InteropServices.Optional] IMFActivate_unmanaged** ppActivate);

    unsafe void GetService(Guid* rguidService, Guid* riid, [global::System.Runtime.InteropServices.Optional] Windows.Win32.System.Com.IUnknown** ppUnknown);

    void AddEffect(uint dwSourceStreamIndex, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pUnknown);

    void RemoveEffect(uint dwSourceStreamIndex, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pUnknown);

    void RemoveAllEffects(uint dwSourceStreamIndex);

    unsafe void GetAvailableDeviceMediaType(uint dwSourceStreamIndex, uint dwMediaTypeIndex, [global::System.Runtime.InteropServices.Optional] IMFMediaType_unmanaged** ppMediaType);

    void SetCurrentDeviceMediaType(uint dwSourceStreamIndex, IMFMediaType pMediaType);

    void GetCurrentDeviceMediaType(uint dwSourceStreamIndex, out IMFMediaType ppMediaType);

    void GetDeviceStreamCount(out uint pdwStreamCount);

    unsafe void GetDeviceStreamCategory(uint dwSourceStreamIndex, MF_CAPTURE_ENGINE_STREAM_CATEGORY* pStreamCategory);

    unsafe void GetMirrorState(uint dwStreamIndex, Windows.Win32.Foundation.BOOL* pfMirrorState);

    void SetMirrorState(uint dwStreamIndex, Windows.Win32.Foundation.BOOL fMirrorState);

    void GetStreamIndexFromFriendlyName(uint uifriendlyName, out uint pdwActualStreamIndex);
}
