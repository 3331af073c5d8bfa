using System.CodeDom.Compiler;

namespace Windows.Win32.System.Com;

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public enum INVOKEKIND
{
    INVOKE_FUNC = 1,

    INVOKE_PROPERTYGET = 2,

    INVOKE_PROPERTYPUT = 4,

    INVOKE_PROPERTYPUTREF = 8,
}
