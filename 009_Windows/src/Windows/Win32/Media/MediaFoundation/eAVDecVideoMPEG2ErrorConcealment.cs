/*
 * Generated int on/off switch for error concealment. Off is 0, so an unset value reads as Off.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum eAVDecVideoMPEG2ErrorConcealment : int
{
    eErrorConcealmentOff = 0,
    eErrorConcealmentOn = 1,
}
