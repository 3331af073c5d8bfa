/*
 * Describes one parameter in a sequential native layout: a pointer to extended parameter data,
 * followed by the parameter's flag word.
 */
using System.Runtime.InteropServices;
using Windows.Win32.System.Com;

namespace Windows.Win32.System.Ole;

[StructLayout(LayoutKind.Sequential)]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public struct PARAMDESC_unmanaged
{
    public unsafe PARAMDESCEX_unmanaged* pparamdescex;

    public PARAMFLAGS wParamFlags;
}
