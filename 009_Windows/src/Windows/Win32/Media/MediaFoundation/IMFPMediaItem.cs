/*
 * Declares a media item of the MFPlay player: a source created by an IMFPMediaPlayer, with queries
 * for its URL, content, streams and metadata, and settings for its playback range, stream
 * selection and sinks. Stream-level methods take a zero-based index below the count from
 * GetNumberOfStreams; with 2 streams, indexes 0 and 1 are valid. Positions and durations pair a
 * GUID naming the time format with a PROPVARIANT holding the value.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.1")]
[global::System.Runtime.InteropServices.Guid("90EB3E6B-ECBF-45CC-B1DA-C6FE3EA70D57")]
public interface IMFPMediaItem
{
    void GetMediaPlayer(out IMFPMediaPlayer ppMediaPlayer);
    unsafe void GetURL(global::Windows.Win32.Foundation.PWSTR* ppwszURL);
    void GetObject([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] out object ppIUnknown);
    /// <summary>
    /// Returns the pointer-sized value set at creation by the dwUserData argument of
    /// CreateMediaItemFromURL or CreateMediaItemFromObject, or later by SetUserData.
    /// </summary>
    void GetUserData(out nuint pdwUserData);
    void SetUserData(nuint dwUserData);
    /// <summary>
    /// Each output is optional, so a caller that wants only the stop position passes null for both
    /// start arguments.
    /// </summary>
    unsafe void GetStartStopPosition([global::System.Runtime.InteropServices.Optional] global::System.Guid* pguidStartPositionType, [global::System.Runtime.InteropServices.Optional] global::Windows.Win32.System.Com.StructuredStorage.PROPVARIANT_unmanaged* pvStartValue, [global::System.Runtime.InteropServices.Optional] global::System.Guid* pguidStopPositionType, [global::System.Runtime.InteropServices.Optional] global::Windows.Win32.System.Com.StructuredStorage.PROPVARIANT_unmanaged* pvStopValue);
    unsafe void SetStartStopPosition([global::System.Runtime.InteropServices.Optional] global::System.Guid* pguidStartPositionType, [global::System.Runtime.InteropServices.Optional] global::Windows.Win32.System.Com.StructuredStorage.PROPVARIANT_unmanaged* pvStartValue, [global::System.Runtime.InteropServices.Optional] global::System.Guid* pguidStopPositionType, [global::System.Runtime.InteropServices.Optional] global::Windows.Win32.System.Com.StructuredStorage.PROPVARIANT_unmanaged* pvStopValue);
    /// <summary>
    /// pfHasVideo reports whether a video stream exists and pfSelected whether one is selected;
    /// either pointer may be null.
    /// </summary>
    unsafe void HasVideo([global::System.Runtime.InteropServices.Optional] global::Windows.Win32.Foundation.BOOL* pfHasVideo, [global::System.Runtime.InteropServices.Optional] global::Windows.Win32.Foundation.BOOL* pfSelected);
    unsafe void HasAudio([global::System.Runtime.InteropServices.Optional] global::Windows.Win32.Foundation.BOOL* pfHasAudio, [global::System.Runtime.InteropServices.Optional] global::Windows.Win32.Foundation.BOOL* pfSelected);
    unsafe void IsProtected(global::Windows.Win32.Foundation.BOOL* pfProtected);
    unsafe void GetDuration(global::System.Guid* guidPositionType, out global::Windows.Win32.System.Com.StructuredStorage.PROPVARIANT pvDurationValue);
    void GetNumberOfStreams(out uint pdwStreamCount);
    unsafe void GetStreamSelection(uint dwStreamIndex, global::Windows.Win32.Foundation.BOOL* pfEnabled);
    void SetStreamSelection(uint dwStreamIndex, global::Windows.Win32.Foundation.BOOL fEnabled);
    /// <summary>
    /// Fills pvValue with the attribute guidMFAttribute of stream dwStreamIndex;
    /// GetPresentationAttribute does the same for the presentation as a whole.
    /// </summary>
    unsafe void GetStreamAttribute(uint dwStreamIndex, global::System.Guid* guidMFAttribute, out global::Windows.Win32.System.Com.StructuredStorage.PROPVARIANT pvValue);
    unsafe void GetPresentationAttribute(global::System.Guid* guidMFAttribute, out global::Windows.Win32.System.Com.StructuredStorage.PROPVARIANT pvValue);
    void GetCharacteristics(out uint pCharacteristics);
    /// <summary>
    /// pMediaSink may be null, and because it is marshaled as a plain IUnknown, any COM object can
    /// be passed.
    /// </summary>
    void SetStreamSink(uint dwStreamIndex, [global::System.Runtime.InteropServices.Optional] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pMediaSink);
    void GetMetadata(out global::Windows.Win32.UI.Shell.PropertiesSystem.IPropertyStore ppMetadataStore);
}
