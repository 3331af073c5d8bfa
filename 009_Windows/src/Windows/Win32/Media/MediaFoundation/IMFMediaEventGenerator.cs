/*
 * Defines how a Media Foundation object hands out its events: either by blocking with GetEvent, or
 * asynchronously with BeginGetEvent. The callback for BeginGetEvent must pass its IMFAsyncResult
 * to EndGetEvent to get the event.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("2CD0BD52-BCD5-4B89-B62C-EADC0C031E7D")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
public interface IMFMediaEventGenerator
{
    void GetEvent(MEDIA_EVENT_GENERATOR_GET_EVENT_FLAGS dwFlags, out IMFMediaEvent ppEvent);
    void BeginGetEvent(IMFAsyncCallback pCallback, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object punkState);
    void EndGetEvent(IMFAsyncResult pResult, out IMFMediaEvent ppEvent);
    /// <summary>
    /// Lets an outside caller push an event into the same stream. The event is built from the type
    /// met, an extended-type GUID, a status and a value passed by in reference.
    /// </summary>
    unsafe void QueueEvent(uint met, global::System.Guid* guidExtendedType, Windows.Win32.Foundation.HRESULT hrStatus, in Windows.Win32.System.Com.StructuredStorage.PROPVARIANT pvValue);
}
