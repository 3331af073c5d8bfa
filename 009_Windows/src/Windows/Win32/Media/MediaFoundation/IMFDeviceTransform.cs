/*
 * Drives a device transform with numbered input and output streams. InitializeTransform configures
 * it with attributes. Stream counts, IDs, media types and attributes can then be queried, and each
 * stream's state is set or read together with a media type. Samples go in through ProcessInput and
 * results come out through ProcessOutput, while events, messages and per-stream flushes steer the
 * flow. No method uses PreserveSig, so any failing HRESULT becomes an exception.
 */
#pragma warning disable
namespace Windows.Win32.Media.MediaFoundation;

[global::System.Runtime.InteropServices.ComImport()]
[global::System.Runtime.InteropServices.Guid("D818FBD8-FC46-42F2-87AC-1EA2D1F9BF32")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows10.0.15063")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public interface IMFDeviceTransform
{
    void InitializeTransform(global::Windows.Win32.Media.MediaFoundation.IMFAttributes pAttributes);

    /// <summary>
    /// dwTypeIndex picks one candidate type by position, counting from zero.
    /// </summary>
    void GetInputAvailableType(uint dwInputStreamID, uint dwTypeIndex, out global::Windows.Win32.Media.MediaFoundation.IMFMediaType pMediaType);

    void GetInputCurrentType(uint dwInputStreamID, out global::Windows.Win32.Media.MediaFoundation.IMFMediaType pMediaType);

    void GetInputStreamAttributes(uint dwInputStreamID, out global::Windows.Win32.Media.MediaFoundation.IMFAttributes ppAttributes);

    void GetOutputAvailableType(uint dwOutputStreamID, uint dwTypeIndex, out global::Windows.Win32.Media.MediaFoundation.IMFMediaType pMediaType);

    void GetOutputCurrentType(uint dwOutputStreamID, out global::Windows.Win32.Media.MediaFoundation.IMFMediaType pMediaType);

    void GetOutputStreamAttributes(uint dwOutputStreamID, out global::Windows.Win32.Media.MediaFoundation.IMFAttributes ppAttributes);

    void GetStreamCount(out uint pcInputStreams, out uint pcOutputStreams);

    /// <summary>
    /// Each out uint passes the address of a single uint, and the size arguments describe storage
    /// at those addresses. With one input stream and one output stream, pass 1 for each.
    /// </summary>
    void GetStreamIDs(uint dwInputIDArraySize, out uint pdwInputStreamIds, uint dwOutputIDArraySize, out uint pdwOutputStreamIds);

    void ProcessEvent(uint dwInputStreamID, global::Windows.Win32.Media.MediaFoundation.IMFMediaEvent pEvent);

    void ProcessInput(uint dwInputStreamID, global::Windows.Win32.Media.MediaFoundation.IMFSample pSample, uint dwFlags);

    /// <summary>
    /// ulParam is nuint, so it is 8 bytes in a 64-bit process and 4 bytes in a 32-bit one.
    /// </summary>
    void ProcessMessage(global::Windows.Win32.Media.MediaFoundation.MFT_MESSAGE_TYPE eMessage, nuint ulParam);

    /// <summary>
    /// ref passes the address of pOutputSample, which native code reads as the first of
    /// cOutputBufferCount buffers. pdwStatus receives status flags.
    /// </summary>
    void ProcessOutput(uint dwFlags, uint cOutputBufferCount, ref global::Windows.Win32.Media.MediaFoundation.MFT_OUTPUT_DATA_BUFFER pOutputSample, out uint pdwStatus);

    /// <summary>
    /// The stream's state is set together with the media type, with value being one
    /// DeviceStreamState member.
    /// </summary>
    void SetInputStreamState(uint dwStreamID, global::Windows.Win32.Media.MediaFoundation.IMFMediaType pMediaType, global::Windows.Win32.Media.MediaFoundation.DeviceStreamState value, uint dwFlags);

    unsafe void GetInputStreamState(uint dwStreamID, global::Windows.Win32.Media.MediaFoundation.DeviceStreamState* value);

    void SetOutputStreamState(uint dwStreamID, global::Windows.Win32.Media.MediaFoundation.IMFMediaType pMediaType, global::Windows.Win32.Media.MediaFoundation.DeviceStreamState value, uint dwFlags);

    unsafe void GetOutputStreamState(uint dwStreamID, global::Windows.Win32.Media.MediaFoundation.DeviceStreamState* value);

    /// <summary>
    /// value receives the preferred state through a raw pointer, while ppMediaType comes back as a
    /// wrapped interface.
    /// </summary>
    unsafe void GetInputStreamPreferredState(uint dwStreamID, global::Windows.Win32.Media.MediaFoundation.DeviceStreamState* value, out global::Windows.Win32.Media.MediaFoundation.IMFMediaType ppMediaType);

    void FlushInputStream(uint dwStreamIndex, uint dwFlags);

    void FlushOutputStream(uint dwStreamIndex, uint dwFlags);
}
