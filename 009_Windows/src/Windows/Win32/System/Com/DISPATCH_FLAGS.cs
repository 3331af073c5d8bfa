using System;
using System.CodeDom.Compiler;

namespace Windows.Win32.System.Com;

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
[Flags]
public enum DISPATCH_FLAGS : ushort
{
    DISPATCH_METHOD = 1,

    DISPATCH_PROPERTYGET = 2,

    DISPATCH_PROPERTYPUT = 4,

    DISPATCH_PROPERTYPUTREF = 8,
}
