/*
 * Generated int enum of audio input content kinds. Unknown is 0, so an unset value reads as
 * Unknown.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum eAVEncAudioInputContent : int
{
    AVEncAudioInputContent_Unknown = 0,
    AVEncAudioInputContent_Voice = 1,
    AVEncAudioInputContent_Music = 2,
}
