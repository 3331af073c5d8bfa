/*
 * Counted array of PSTR pointers; each element points to its own separate character string.
 */
namespace Windows.Win32.System.Com.StructuredStorage;

[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public unsafe partial struct CALPSTR
{
    public uint cElems;

    public global::Windows.Win32.Foundation.PSTR* pElems;
}
