/*
 * Drives playback of a topology. Events come through the repeated IMFMediaEventGenerator members,
 * SetTopology queues a topology, and Start, Pause and Stop move playback. Close and Shutdown end
 * the session.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("90377834-21D0-4DEE-8214-BA2E3E6C1127")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
public interface IMFMediaSession : IMFMediaEventGenerator
{
    new void GetEvent(MEDIA_EVENT_GENERATOR_GET_EVENT_FLAGS dwFlags, out IMFMediaEvent ppEvent);
    new void BeginGetEvent(IMFAsyncCallback pCallback, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object punkState);
    new void EndGetEvent(IMFAsyncResult pResult, out IMFMediaEvent ppEvent);
    new unsafe void QueueEvent(uint met, global::System.Guid* guidExtendedType, Windows.Win32.Foundation.HRESULT hrStatus, in Windows.Win32.System.Com.StructuredStorage.PROPVARIANT pvValue);
    void SetTopology(uint dwSetTopologyFlags, IMFTopology pTopology);
    void ClearTopologies();
    /// <summary>
    /// Takes a pointer to a time-format GUID and a start position as a PROPVARIANT passed by in
    /// reference, so the value is not copied for the call.
    /// </summary>
    unsafe void Start(global::System.Guid* pguidTimeFormat, in Windows.Win32.System.Com.StructuredStorage.PROPVARIANT pvarStartPosition);
    void Pause();
    void Stop();
    void Close();
    void Shutdown();
    void GetClock(out IMFClock ppClock);
    void GetSessionCapabilities(out uint pdwCaps);
    /// <summary>
    /// TopoId picks which topology to fetch. The flags are a plain uint.
    /// </summary>
    void GetFullTopology(uint dwGetFullTopologyFlags, ulong TopoId, out IMFTopology ppFullTopology);
}
