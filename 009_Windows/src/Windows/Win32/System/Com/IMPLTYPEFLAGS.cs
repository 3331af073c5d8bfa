using System;
using System.CodeDom.Compiler;

namespace Windows.Win32.System.Com;

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
[Flags]
public enum IMPLTYPEFLAGS
{
    IMPLTYPEFLAG_FDEFAULT = 1,

    IMPLTYPEFLAG_FSOURCE = 2,

    IMPLTYPEFLAG_FRESTRICTED = 4,

    IMPLTYPEFLAG_FDEFAULTVTABLE = 8,
}
