/*
 * Extends IMFDeviceTransform with GetTransformAttributes. A ComImport interface does not inherit
 * vtable slots from its base, so every base method is repeated with new, in the base's order. This
 * places the added method in the slot after the twenty inherited ones. Adding, removing or
 * reordering any redeclaration shifts every later slot, and calls would then reach the wrong
 * native method.
 */
#pragma warning disable
namespace Windows.Win32.Media.MediaFoundation;

[global::System.Runtime.InteropServices.ComImport()]
[global::System.Runtime.InteropServices.Guid("F5980FED-B521-488F-909F-1A5FCECEDB14")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public interface IMFDeviceTransform2 : global::Windows.Win32.Media.MediaFoundation.IMFDeviceTransform
{
    /// <summary>
    /// These signatures must match the base ones exactly. A call made through IMFDeviceTransform2
    /// is marshaled from this declaration, not from the base one.
    /// </summary>
    new void InitializeTransform(global::Windows.Win32.Media.MediaFoundation.IMFAttributes pAttributes);

    new void GetInputAvailableType(uint dwInputStreamID, uint dwTypeIndex, out global::Windows.Win32.Media.MediaFoundation.IMFMediaType pMediaType);

    new void GetInputCurrentType(uint dwInputStreamID, out global::Windows.Win32.Media.MediaFoundation.IMFMediaType pMediaType);

    new void GetInputStreamAttributes(uint dwInputStreamID, out global::Windows.Win32.Media.MediaFoundation.IMFAttributes ppAttributes);

    new void GetOutputAvailableType(uint dwOutputStreamID, uint dwTypeIndex, out global::Windows.Win32.Media.MediaFoundation.IMFMediaType pMediaType);

    new void GetOutputCurrentType(uint dwOutputStreamID, out global::Windows.Win32.Media.MediaFoundation.IMFMediaType pMediaType);

    new void GetOutputStreamAttributes(uint dwOutputStreamID, out global::Windows.Win32.Media.MediaFoundation.IMFAttributes ppAttributes);

    new void GetStreamCount(out uint pcInputStreams, out uint pcOutputStreams);

    /// <summary>
    /// As in the base, each out uint is the address of a single uint that the array size arguments
    /// describe.
    /// </summary>
    new void GetStreamIDs(uint dwInputIDArraySize, out uint pdwInputStreamIds, uint dwOutputIDArraySize, out uint pdwOutputStreamIds);

    new void ProcessEvent(uint dwInputStreamID, global::Windows.Win32.Media.MediaFoundation.IMFMediaEvent pEvent);

    new void ProcessInput(uint dwInputStreamID, global::Windows.Win32.Media.MediaFoundation.IMFSample pSample, uint dwFlags);

    new void ProcessMessage(global::Windows.Win32.Media.MediaFoundation.MFT_MESSAGE_TYPE eMessage, nuint ulParam);

    /// <summary>
    /// As in the base, the ref argument is the first of cOutputBufferCount MFT_OUTPUT_DATA_BUFFER
    /// structures.
    /// </summary>
    new void ProcessOutput(uint dwFlags, uint cOutputBufferCount, ref global::Windows.Win32.Media.MediaFoundation.MFT_OUTPUT_DATA_BUFFER pOutputSample, out uint pdwStatus);

    new void SetInputStreamState(uint dwStreamID, global::Windows.Win32.Media.MediaFoundation.IMFMediaType pMediaType, global::Windows.Win32.Media.MediaFoundation.DeviceStreamState value, uint dwFlags);

    new unsafe void GetInputStreamState(uint dwStreamID, global::Windows.Win32.Media.MediaFoundation.DeviceStreamState* value);

    new void SetOutputStreamState(uint dwStreamID, global::Windows.Win32.Media.MediaFoundation.IMFMediaType pMediaType, global::Windows.Win32.Media.MediaFoundation.DeviceStreamState value, uint dwFlags);

    new unsafe void GetOutputStreamState(uint dwStreamID, global::Windows.Win32.Media.MediaFoundation.DeviceStreamState* value);

    new unsafe void GetInputStreamPreferredState(uint dwStreamID, global::Windows.Win32.Media.MediaFoundation.DeviceStreamState* value, out global::Windows.Win32.Media.MediaFoundation.IMFMediaType ppMediaType);

    new void FlushInputStream(uint dwStreamIndex, uint dwFlags);

    new void FlushOutputStream(uint dwStreamIndex, uint dwFlags);

    /// <summary>
    /// Counting the three IUnknown methods first, this member sits in slot 24. It is the only
    /// member whose position is not fixed by the base interface.
    /// </summary>
    void GetTransformAttributes(out global::Windows.Win32.Media.MediaFoundation.IMFAttributes ppAttributes);
}
