/*
 * Backs an event generator: objects queue events here, and readers pull them with the same
 * GetEvent, BeginGetEvent and EndGetEvent pattern. An event can be queued whole, or built from a
 * type, an extended type, a status and either a PROPVARIANT or an IUnknown. Shutdown ends the
 * queue.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("36F846FC-2256-48B6-B58E-E2B638316581")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
public interface IMFMediaEventQueue
{
    /// <summary>
    /// dwFlags is a plain uint here, not the MEDIA_EVENT_GENERATOR_GET_EVENT_FLAGS enum that
    /// IMFMediaEventGenerator uses.
    /// </summary>
    void GetEvent(uint dwFlags, out IMFMediaEvent ppEvent);
    void BeginGetEvent(IMFAsyncCallback pCallback, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object punkState);
    void EndGetEvent(IMFAsyncResult pResult, out IMFMediaEvent ppEvent);
    void QueueEvent(IMFMediaEvent pEvent);
    unsafe void QueueEventParamVar(uint met, global::System.Guid* guidExtendedType, Windows.Win32.Foundation.HRESULT hrStatus, in Windows.Win32.System.Com.StructuredStorage.PROPVARIANT pvValue);
    /// <summary>
    /// Does the same as QueueEventParamVar, but the value is any COM object, marshaled as a bare
    /// IUnknown.
    /// </summary>
    unsafe void QueueEventParamUnk(uint met, global::System.Guid* guidExtendedType, Windows.Win32.Foundation.HRESULT hrStatus, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pUnk);
    void Shutdown();
}
