/*
 * Four int-backed kinds numbered 0 to 3, stored in VARDESC_unmanaged.varkind.
 */
namespace Windows.Win32.System.Com;

[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum VARKIND : int
{
    VAR_PERINSTANCE = 0,

    VAR_STATIC = 1,

    VAR_CONST = 2,

    VAR_DISPATCH = 3,
}
