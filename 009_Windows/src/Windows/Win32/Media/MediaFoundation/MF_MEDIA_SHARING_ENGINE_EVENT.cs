/*
 * A single sharing engine event, DISCONNECT at 2000, the same number MF_SHARING_ENGINE_EVENT gives
 * its disconnect.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum MF_MEDIA_SHARING_ENGINE_EVENT : int
{
    MF_MEDIA_SHARING_ENGINE_EVENT_DISCONNECT = 2000,
}
