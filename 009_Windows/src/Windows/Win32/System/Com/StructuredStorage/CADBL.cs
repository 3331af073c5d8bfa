/*
 * Counted array of cElems doubles at pElems, eight bytes each, spanning 8 × cElems bytes.
 */
namespace Windows.Win32.System.Com.StructuredStorage;

[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public unsafe partial struct CADBL
{
    public uint cElems;

    public double* pElems;
}
