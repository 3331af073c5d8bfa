using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using global::Windows.Win32.Foundation;
using global::Windows.Win32.System.Com.StructuredStorage;

namespace Windows.Win32.Media.MediaFoundation;

/// <include file='IMFStreamSink.xml' path='doc/member[@name="IMFStreamSink"]/*' />
[SupportedOSPlatform("windows6.0.6000")]
[ComImport]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR"), Guid("0A97B3CF-8E7C-4A3D-8F8C-0C843DC247FB"),
 InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IMFStreamSink : IMFMediaEventGenerator
{
    /// <include file='IMFStreamSink.xml' path='doc/member[@name="IMFStreamSink.GetEvent"]/*' />
    new void GetEvent(MEDIA_EVENT_GENERATOR_GET_EVENT_FLAGS dwFlags, out IMFMediaEvent ppEvent);
    /// <include file='IMFStreamSink.xml' path='doc/member[@name="IMFStreamSink.BeginGetEvent"]/*' />
    new void BeginGetEvent(IMFAsyncCallback pCallback,
        [MarshalAs(UnmanagedType.IUnknown)] object punkState);
    /// <include file='IMFStreamSink.xml' path='doc/member[@name="IMFStreamSink.EndGetEvent"]/*' />
    new void EndGetEvent(IMFAsyncResult pResult, out IMFMediaEvent ppEvent);
    /// <include file='IMFStreamSink.xml' path='doc/member[@name="IMFStreamSink.QueueEvent"]/*' />
    new unsafe void QueueEvent(uint met, Guid* guidExtendedType,
        HRESULT hrStatus, in PROPVARIANT pvValue);

    /// <include file='IMFStreamSink.xml' path='doc/member[@name="IMFStreamSink.GetMediaSink"]/*' />
    void GetMediaSink(out IMFMediaSink ppMediaSink);
    /// <include file='IMFStreamSink.xml' path='doc/member[@name="IMFStreamSink.GetIdentifier"]/*' />
    void GetIdentifier(out uint pdwIdentifier);
    /// <include file='IMFStreamSink.xml' path='doc/member[@name="IMFStreamSink.GetMediaTypeHandler"]/*' />
    void GetMediaTypeHandler(out IMFMediaTypeHandler ppHandler);
    /// <include file='IMFStreamSink.xml' path='doc/member[@name="IMFStreamSink.ProcessSample"]/*' />
    void ProcessSample(IMFSample pSample);
    /// <include file='IMFStreamSink.xml' path='doc/member[@name="IMFStreamSink.PlaceMarker"]/*' />
    void PlaceMarker(MFSTREAMSINK_MARKER_TYPE eMarkerType, in PROPVARIANT pvarMarkerValue,
        in PROPVARIANT pvarContextValue);
    /// <include file='IMFStreamSink.xml' path='doc/member[@name="IMFStreamSink.Flush"]/*' />
    void Flush();
}
