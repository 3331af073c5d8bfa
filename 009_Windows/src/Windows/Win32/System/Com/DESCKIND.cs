using System.CodeDom.Compiler;

namespace Windows.Win32.System.Com;

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public enum DESCKIND
{
    DESCKIND_NONE = 0,

    DESCKIND_FUNCDESC = 1,

    DESCKIND_VARDESC = 2,

    DESCKIND_TYPECOMP = 3,

    DESCKIND_IMPLICITAPPOBJ = 4,

    DESCKIND_MAX = 5,
}
