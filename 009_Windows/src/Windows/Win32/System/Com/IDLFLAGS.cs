using System;
using System.CodeDom.Compiler;

namespace Windows.Win32.System.Com;

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
[Flags]
public enum IDLFLAGS : ushort
{
    IDLFLAG_NONE = 0,

    IDLFLAG_FIN = 1,

    IDLFLAG_FOUT = 2,

    IDLFLAG_FLCID = 4,

    IDLFLAG_FRETVAL = 8,
}
