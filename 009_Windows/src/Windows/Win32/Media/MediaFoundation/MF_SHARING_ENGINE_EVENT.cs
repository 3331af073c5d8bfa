/*
 * Sharing engine events, where codes 2000 to 2003 cover disconnect, local rendering start and end,
 * and stop, and error stands apart at 2501. Disconnect matches the 2000 in
 * MF_MEDIA_SHARING_ENGINE_EVENT.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum MF_SHARING_ENGINE_EVENT : int
{
    MF_SHARING_ENGINE_EVENT_DISCONNECT = 2000,
    MF_SHARING_ENGINE_EVENT_LOCALRENDERINGSTARTED = 2001,
    MF_SHARING_ENGINE_EVENT_LOCALRENDERINGENDED = 2002,
    MF_SHARING_ENGINE_EVENT_STOPPED = 2003,
    MF_SHARING_ENGINE_EVENT_ERROR = 2501,
}
