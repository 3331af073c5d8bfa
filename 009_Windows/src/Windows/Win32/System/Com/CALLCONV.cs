using System.CodeDom.Compiler;

namespace Windows.Win32.System.Com;

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public enum CALLCONV
{
    CC_FASTCALL = 0,

    CC_CDECL = 1,

    CC_MSCPASCAL = 2,

    CC_PASCAL = 2,

    CC_MACPASCAL = 3,

    CC_STDCALL = 4,

    CC_FPFASTCALL = 5,

    CC_SYSCALL = 6,

    CC_MPWCDECL = 7,

    CC_MPWPASCAL = 8,

    CC_MAX = 9,
}
