using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using global::Windows.Win32.Foundation;

namespace Windows.Win32.Media.MediaFoundation;

/// <include file='IMFTimedText.xml' path='doc/member[@name="IMFTimedText"]/*' />
[SupportedOSPlatform("windows10.0.10240")]
[ComImport]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR"), Guid("1F2A94C9-A3DF-430D-9D0F-ACD85DDC29AF"),
 InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IMFTimedText
{
    /// <include file='IMFTimedText.xml' path='doc/member[@name="IMFTimedText.RegisterNotifications"]/*' />
    void RegisterNotifications([Optional] IMFTimedTextNotify notify);
    /// <include file='IMFTimedText.xml' path='doc/member[@name="IMFTimedText.SelectTrack"]/*' />
    void SelectTrack(uint trackId, BOOL selected);
    /// <include file='IMFTimedText.xml' path='doc/member[@name="IMFTimedText.AddDataSource"]/*' />
    void AddDataSource(IMFByteStream byteStream, [Optional] PCWSTR label, [Optional] PCWSTR language,
        MF_TIMED_TEXT_TRACK_KIND kind, BOOL isDefault, out uint trackId);
    /// <include file='IMFTimedText.xml' path='doc/member[@name="IMFTimedText.AddDataSourceFromUrl"]/*' />
    void AddDataSourceFromUrl(PCWSTR url, [Optional] PCWSTR label, [Optional] PCWSTR language,
        MF_TIMED_TEXT_TRACK_KIND kind, BOOL isDefault, out uint trackId);
    /// <include file='IMFTimedText.xml' path='doc/member[@name="IMFTimedText.AddTrack"]/*' />
    void AddTrack([Optional] PCWSTR label, [Optional] PCWSTR language, MF_TIMED_TEXT_TRACK_KIND kind,
        out IMFTimedTextTrack track);
    /// <include file='IMFTimedText.xml' path='doc/member[@name="IMFTimedText.RemoveTrack"]/*' />
    void RemoveTrack(IMFTimedTextTrack track);
    /// <include file='IMFTimedText.xml' path='doc/member[@name="IMFTimedText.GetCueTimeOffset"]/*' />
    void GetCueTimeOffset(out double offset);
    /// <include file='IMFTimedText.xml' path='doc/member[@name="IMFTimedText.SetCueTimeOffset"]/*' />
    void SetCueTimeOffset(double offset);
    /// <include file='IMFTimedText.xml' path='doc/member[@name="IMFTimedText.GetTracks"]/*' />
    void GetTracks(out IMFTimedTextTrackList tracks);
    /// <include file='IMFTimedText.xml' path='doc/member[@name="IMFTimedText.GetActiveTracks"]/*' />
    void GetActiveTracks(out IMFTimedTextTrackList activeTracks);
    /// <include file='IMFTimedText.xml' path='doc/member[@name="IMFTimedText.GetTextTracks"]/*' />
    void GetTextTracks(out IMFTimedTextTrackList textTracks);
    /// <include file='IMFTimedText.xml' path='doc/member[@name="IMFTimedText.GetMetadataTracks"]/*' />
    void GetMetadataTracks(out IMFTimedTextTrackList metadataTracks);
    /// <include file='IMFTimedText.xml' path='doc/member[@name="IMFTimedText.SetInBandEnabled"]/*' />
    void SetInBandEnabled(BOOL enabled);
    /// <include file='IMFTimedText.xml' path='doc/member[@name="IMFTimedText.IsInBandEnabled"]/*' />
    [PreserveSig]
    BOOL IsInBandEnabled();
}
