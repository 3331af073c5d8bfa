/*
 * Target system kinds as plain sequential values 0 through 3, not bits.
 */
namespace Windows.Win32.System.Com;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum SYSKIND : int
{
    SYS_WIN16 = 0,
    SYS_WIN32 = 1,
    SYS_MAC = 2,
    SYS_WIN64 = 3,
}
