/*
 * Selects what Stat returns; STATFLAG_NONAME, 1, leaves the name out so there is nothing to free.
 */
namespace Windows.Win32.System.Com;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum STATFLAG : int
{
    STATFLAG_DEFAULT = 0,
    STATFLAG_NONAME = 1,
    STATFLAG_NOOPEN = 2,
}
