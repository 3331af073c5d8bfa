using System.CodeDom.Compiler;
using System.Runtime.InteropServices;

namespace Windows.Win32.System.Com;

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public struct ELEMDESC_unmanaged
{
    public TYPEDESC tdesc;

    public _Anonymous_e__Union_unmanaged Anonymous;

    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    [StructLayout(LayoutKind.Explicit)]
    public struct _Anonymous_e__Union_unmanaged
    {
        [FieldOffset(0)]
        public IDLDESC idldesc;

        [FieldOffset(0)]
        public Ole.PARAMDESC_unmanaged paramdesc;
    }
}
