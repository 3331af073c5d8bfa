/*
 * Counted array of BSTRBLOB records, each of which carries its own byte count and data pointer.
 */
namespace Windows.Win32.System.Com.StructuredStorage;

[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public unsafe partial struct CABSTRBLOB
{
    public uint cElems;

    public global::Windows.Win32.System.Com.StructuredStorage.BSTRBLOB* pElems;
}
