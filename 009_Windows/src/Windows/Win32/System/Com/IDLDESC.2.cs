/*
 * Pairs a reserved pointer-sized value with IDL direction flags.
 */
namespace Windows.Win32.System.Com;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public struct IDLDESC
{
    public nuint dwReserved;
    public IDLFLAGS wIDLFlags;
}
