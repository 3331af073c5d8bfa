/*
 * Describes one function of a type: its member id, parameter descriptions, error codes, kind,
 * invoke kind, calling convention and flags.
 */
namespace Windows.Win32.System.Com;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public struct FUNCDESC_unmanaged
{
    public int memid;
    /// <summary>
    /// lprgscode points to cScodes error codes and lprgelemdescParam to cParams parameter
    /// descriptions; cParamsOpt counts the optional parameters.
    /// </summary>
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
