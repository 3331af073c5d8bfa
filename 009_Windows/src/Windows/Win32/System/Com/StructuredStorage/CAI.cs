/*
 * Counted array of signed 16-bit integers, cElems of them starting at pElems.
 */
namespace Windows.Win32.System.Com.StructuredStorage;

[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public unsafe partial struct CAI
{
    public uint cElems;

    public short* pElems;
}
