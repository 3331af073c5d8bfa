using System.CodeDom.Compiler;

namespace Windows.Win32.System.Com;

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public struct FUNCDESC_unmanaged
{
    public int memid;

    public unsafe int* lprgscode;

    public unsafe ELEMDESC_unmanaged* lprgelemdescParam;

    public FUNCKIND funckind;

    public INVOKEKIND invkind;

    public CALLCONV callconv;

    public short cParams;

    public short cParamsOpt;

    public short oVft;

    public short cScodes;

    public ELEMDESC_unmanaged elemdescFunc;

    public FUNCFLAGS wFuncFlags;
}
