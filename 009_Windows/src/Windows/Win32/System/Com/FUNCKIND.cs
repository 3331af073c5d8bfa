using System.CodeDom.Compiler;

namespace Windows.Win32.System.Com;

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public enum FUNCKIND
{
    FUNC_VIRTUAL = 0,

    FUNC_PUREVIRTUAL = 1,

    FUNC_NONVIRTUAL = 2,

    FUNC_STATIC = 3,

    FUNC_DISPATCH = 4,
}
