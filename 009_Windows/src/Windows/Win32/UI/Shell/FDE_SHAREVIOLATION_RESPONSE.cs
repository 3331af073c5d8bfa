/*
 * Value type behind the pointer passed to IFileDialogEvents.OnShareViolation: default (0), accept
 * (1) or refuse (2).
 */
namespace Windows.Win32.UI.Shell;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum FDE_SHAREVIOLATION_RESPONSE : int
{
    FDESVR_DEFAULT = 0,

    FDESVR_ACCEPT = 1,

    FDESVR_REFUSE = 2,
}
