/*
 * Counted array of FILETIME records; each is two 32-bit halves, so each element takes eight bytes.
 */
using global::System.Runtime.InteropServices.ComTypes;

namespace Windows.Win32.System.Com.StructuredStorage;

[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public unsafe partial struct CAFILETIME
{
    public uint cElems;

    public FILETIME* pElems;
}
