/*
 * Counted array of unsigned 16-bit integers, cElems of them starting at pElems.
 */
namespace Windows.Win32.System.Com.StructuredStorage;

[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public unsafe partial struct CAUI
{
    public uint cElems;

    public ushort* pElems;
}
