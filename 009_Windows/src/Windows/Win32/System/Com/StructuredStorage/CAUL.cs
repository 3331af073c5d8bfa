/*
 * Counted array of unsigned 32-bit integers: cElems values beginning at pElems.
 */
namespace Windows.Win32.System.Com.StructuredStorage;

[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public unsafe partial struct CAUL
{
    public uint cElems;

    public uint* pElems;
}
