/*
 * Value type behind the pointer passed to IFileDialogEvents.OnOverwrite: default (0), accept (1)
 * or refuse (2).
 */
namespace Windows.Win32.UI.Shell;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum FDE_OVERWRITE_RESPONSE : int
{
    FDEOR_DEFAULT = 0,

    FDEOR_ACCEPT = 1,

    FDEOR_REFUSE = 2,
}
