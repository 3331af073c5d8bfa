/*
 * Here pElems is typed PSTR and addresses cElems characters laid out one after another.
 */
namespace Windows.Win32.System.Com.StructuredStorage;

[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public unsafe partial struct CAC
{
    public uint cElems;

    public global::Windows.Win32.Foundation.PSTR pElems;
}
