/*
 * Counted array of CLIPDATA records, each holding its own size, format field and data pointer.
 */
namespace Windows.Win32.System.Com.StructuredStorage;

[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public unsafe partial struct CACLIPDATA
{
    public uint cElems;

    public global::Windows.Win32.System.Com.StructuredStorage.CLIPDATA* pElems;
}
