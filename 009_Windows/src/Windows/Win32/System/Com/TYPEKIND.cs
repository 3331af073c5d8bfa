/*
 * Eight type kinds numbered 0 through 7; TKIND_MAX is 8, equal to the count of kinds before it.
 */
namespace Windows.Win32.System.Com;

[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum TYPEKIND : int
{
    TKIND_ENUM = 0,

    TKIND_RECORD = 1,

    TKIND_MODULE = 2,

    TKIND_INTERFACE = 3,

    TKIND_DISPATCH = 4,

    TKIND_COCLASS = 5,

    TKIND_ALIAS = 6,

    TKIND_UNION = 7,

    TKIND_MAX = 8,
}
