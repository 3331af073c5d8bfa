using System.CodeDom.Compiler;
using System.Runtime.InteropServices;

namespace Windows.Win32.System.Com;

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
[StructLayout(LayoutKind.Explicit)]
public struct BINDPTR_unmanaged
{
    [FieldOffset(0)]
    public unsafe FUNCDESC_unmanaged* lpfuncdesc;

    [FieldOffset(0)]
    public unsafe VARDESC_unmanaged* lpvardesc;

    [FieldOffset(0)]
    public unsafe ITypeComp_unmanaged* lptcomp;
}
