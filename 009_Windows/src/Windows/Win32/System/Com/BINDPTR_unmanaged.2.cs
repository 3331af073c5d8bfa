/*
 * Holds the pointer a type bind hands back, as a union: all three fields sit at offset 0, so only
 * one holds a value, and the matching DESCKIND value says which one.
 */
namespace Windows.Win32.System.Com;

[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Explicit)]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public struct BINDPTR_unmanaged
{
    /// <summary>
    /// Reading a field other than the one DESCKIND names reads the same pointer bits as a different
    /// type.
    /// </summary>
    [global::System.Runtime.InteropServices.FieldOffset(0)]
    public unsafe FUNCDESC_unmanaged* lpfuncdesc;

    [global::System.Runtime.InteropServices.FieldOffset(0)]
    public unsafe VARDESC_unmanaged* lpvardesc;

    [global::System.Runtime.InteropServices.FieldOffset(0)]
    public unsafe ITypeComp_unmanaged* lptcomp;
}
