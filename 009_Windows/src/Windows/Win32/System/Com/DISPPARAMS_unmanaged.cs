using System.CodeDom.Compiler;

namespace Windows.Win32.System.Com;

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public struct DISPPARAMS_unmanaged
{
    public unsafe Variant.VARIANT_unmanaged* rgvarg;

    public unsafe int* rgdispidNamedArgs;

    public uint cArgs;

    public uint cNamedArgs;
}
