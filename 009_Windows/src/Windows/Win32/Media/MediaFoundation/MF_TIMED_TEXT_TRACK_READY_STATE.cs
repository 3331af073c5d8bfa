using System.CodeDom.Compiler;

namespace Windows.Win32.Media.MediaFoundation;

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum MF_TIMED_TEXT_TRACK_READY_STATE : int
{
    MF_TIMED_TEXT_TRACK_READY_STATE_NONE = 0,
    MF_TIMED_TEXT_TRACK_READY_STATE_LOADING = 1,
    MF_TIMED_TEXT_TRACK_READY_STATE_LOADED = 2,
    MF_TIMED_TEXT_TRACK_READY_STATE_ERROR = 3,
}
