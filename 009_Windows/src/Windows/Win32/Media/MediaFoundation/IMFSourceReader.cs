using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using global::Windows.Win32.Foundation;
using global::Windows.Win32.System.Com;
using global::Windows.Win32.System.Com.StructuredStorage;

namespace Windows.Win32.Media.MediaFoundation;

/// <include file='IMFSourceReader.xml' path='doc/member[@name="IMFSourceReader"]/*' />
[SupportedOSPlatform("windows6.1")]
[ComImport]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR"), Guid("70AE66F2-C809-4E4F-8915-BDCB406B7993"),
 InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IMFSourceReader
{
    /// <include file='IMFSourceReader.xml' path='doc/member[@name="IMFSourceReader.GetStreamSelection"]/*' />
    unsafe void GetStreamSelection(uint dwStreamIndex, BOOL* pfSelected);

    /// <include file='IMFSourceReader.xml' path='doc/member[@name="IMFSourceReader.SetStreamSelection"]/*' />
    void SetStreamSelection(uint dwStreamIndex, BOOL fSelected);

    /// <include file='IMFSourceReader.xml' path='doc/member[@name="IMFSourceReader.GetNativeMediaType"]/*' />
    void GetNativeMediaType(uint dwStreamIndex, uint dwMediaTypeIndex, out IMFMediaType ppMediaType);

    /// <include file='IMFSourceReader.xml' path='doc/member[@name="IMFSourceReader.GetCurrentMediaType"]/*' />
    void GetCurrentMediaType(uint dwStreamIndex, out IMFMediaType ppMediaType);

    /// <include file='IMFSourceReader.xml' path='doc/member[@name="IMFSourceReader.SetCurrentMediaType"]/*' />
    unsafe void SetCurrentMediaType(uint dwStreamIndex, [Optional] uint* pdwReserved, IMFMediaType pMediaType);

    /// <include file='IMFSourceReader.xml' path='doc/member[@name="IMFSourceReader.SetCurrentPosition"]/*' />
    unsafe void SetCurrentPosition(Guid* guidTimeFormat, in PROPVARIANT varPosition);

    /// <include file='IMFSourceReader.xml' path='doc/member[@name="IMFSourceReader.ReadSample"]/*' />
    unsafe void ReadSample(uint dwStreamIndex, uint dwControlFlags, [Optional] uint* pdwActualStreamIndex,
        [Optional] uint* pdwStreamFlags, [Optional] long* pllTimestamp, [Optional] IMFSample_unmanaged** ppSample);

    /// <include file='IMFSourceReader.xml' path='doc/member[@name="IMFSourceReader.Flush"]/*' />
    void Flush(uint dwStreamIndex);

    /// <include file='IMFSourceReader.xml' path='doc/member[@name="IMFSourceReader.GetServiceForStream"]/*' />
    unsafe void GetServiceForStream(uint dwStreamIndex, Guid* guidService, Guid* riid,
        void** ppvObject);

    /// <include file='IMFSourceReader.xml' path='doc/member[@name="IMFSourceReader.GetPresentationAttribute"]/*' />
    unsafe void GetPresentationAttribute(uint dwStreamIndex, Guid* guidAttribute, out PROPVARIANT pvarAttribute);
}

/// <include file='IMFSourceReader.xml' path='doc/member[@name="IMFSourceReaderCallback"]/*' />
[ComImport]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR"), Guid("DEEC8D99-FA1D-4D82-84C2-2C8969944867"),
 InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[SupportedOSPlatform("windows6.1")]
public interface IMFSourceReaderCallback
{
    /// <include file='IMFSourceReader.xml' path='doc/member[@name="IMFSourceReaderCallback.OnReadSample"]/*' />
    void OnReadSample(HRESULT hrStatus, uint dwStreamIndex, uint dwStreamFlags, long llTimestamp, [Optional] IMFSample pSample);
    /// <include file='IMFSourceReader.xml' path='doc/member[@name="IMFSourceReaderCallback.OnFlush"]/*' />
    void OnFlush(uint dwStreamIndex);
    /// <include file='IMFSourceReader.xml' path='doc/member[@name="IMFSourceReaderCallback.OnEvent"]/*' />
    void OnEvent(uint dwStreamIndex, IMFMediaEvent pEvent);
}

/// <include file='IMFSourceReader.xml' path='doc/member[@name="IMFSourceReaderCallback2"]/*' />
[ComImport]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR"), Guid("CF839FE6-8C2A-4DD2-B6EA-C22D6961AF05"),
 InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IMFSourceReaderCallback2 : IMFSourceReaderCallback
{
    new void OnReadSample(HRESULT hrStatus, uint dwStreamIndex, uint dwStreamFlags, long llTimestamp, [Optional] IMFSample pSample);
    new void OnFlush(uint dwStreamIndex);
    new void OnEvent(uint dwStreamIndex, IMFMediaEvent pEvent);
    void OnTransformChange();
    void OnStreamError(uint dwStreamIndex, HRESULT hrStatus);
}

/// <include file='IMFSourceReader.xml' path='doc/member[@name="IMFSourceReaderEx"]/*' />
[SupportedOSPlatform("windows8.0")]
[ComImport]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR"), Guid("7B981CF0-560E-4116-9875-B099895F23D7"),
 InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IMFSourceReaderEx : IMFSourceReader
{
    new unsafe void GetStreamSelection(uint dwStreamIndex, BOOL* pfSelected);

    new void SetStreamSelection(uint dwStreamIndex, BOOL fSelected);

    new void GetNativeMediaType(uint dwStreamIndex, uint dwMediaTypeIndex, out IMFMediaType ppMediaType);

    new void GetCurrentMediaType(uint dwStreamIndex, out IMFMediaType ppMediaType);

    new unsafe void SetCurrentMediaType(uint dwStreamIndex, [Optional] uint* pdwReserved, IMFMediaType pMediaType);

    new unsafe void SetCurrentPosition(Guid* guidTimeFormat, in PROPVARIANT varPosition);

    new unsafe void ReadSample(uint dwStreamIndex, uint dwControlFlags, [Optional] uint* pdwActualStreamIndex,
        [Optional] uint* pdwStreamFlags, [Optional] long* pllTimestamp, [Optional] IMFSample_unmanaged** ppSample);

    new void Flush(uint dwStreamIndex);

    new unsafe void GetServiceForStream(uint dwStreamIndex, Guid* guidService, Guid* riid,
        void** ppvObject);

    new unsafe void GetPresentationAttribute(uint dwStreamIndex, Guid* guidAttribute, out PROPVARIANT pvarAttribute);

    /// <include file='IMFSourceReader.xml' path='doc/member[@name="IMFSourceReaderEx.SetNativeMediaType"]/*' />
    void SetNativeMediaType(uint dwStreamIndex, [Optional] IMFMediaType pMediaType, out uint pdwStreamFlags);
    /// <include file='IMFSourceReader.xml' path='doc/member[@name="IMFSourceReaderEx.AddTransformForStream"]/*' />
    void AddTransformForStream(uint dwStreamIndex,
        [MarshalAs(UnmanagedType.IUnknown)] object pTransformOrActivate);
    /// <include file='IMFSourceReader.xml' path='doc/member[@name="IMFSourceReaderEx.RemoveAllTransformsForStream"]/*' />
    void RemoveAllTransformsForStream(uint dwStreamIndex);
    /// <include file='IMFSourceReader.xml' path='doc/member[@name="IMFSourceReaderEx.GetTransformForStream"]/*' />
    unsafe void GetTransformForStream(uint dwStreamIndex, uint dwTransformIndex, [Optional] Guid* pGuidCategory,
        out IMFTransform ppTransform);
}
