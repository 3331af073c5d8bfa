/*
 * Counted array: pElems points to the first of cElems VARIANT_BOOL values stored one after
 * another.
 */
namespace Windows.Win32.System.Com.StructuredStorage;

[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public unsafe partial struct CABOOL
{
    public uint cElems;

    public global::Windows.Win32.Foundation.VARIANT_BOOL* pElems;
}
