/*
 * Position value taken by IFileDialog.AddPlace: bottom (0) or top (1).
 */
namespace Windows.Win32.UI.Shell;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum FDAP : int
{
    FDAP_BOTTOM = 0,

    FDAP_TOP = 1,
}
