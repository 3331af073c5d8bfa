/*
 * One dimension of a safe array: indices run from lLbound to lLbound + cElements - 1.
 */
namespace Windows.Win32.System.Com;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public struct SAFEARRAYBOUND
{
    public uint cElements;
    public int lLbound;
}
