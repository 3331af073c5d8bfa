/*
 * Three sequential int values 0 to 2, not bit flags; an unset field reads as
 * MF_STANDARD_WORKQUEUE.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum MFASYNC_WORKQUEUE_TYPE : int
{
    MF_STANDARD_WORKQUEUE = 0,
    MF_WINDOW_WORKQUEUE = 1,
    MF_MULTITHREADED_WORKQUEUE = 2,
}
