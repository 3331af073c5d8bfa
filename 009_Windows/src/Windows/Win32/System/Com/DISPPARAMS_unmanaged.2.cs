/*
 * Describes the arguments of a dispatch call: rgvarg holds cArgs variants, and rgdispidNamedArgs
 * holds cNamedArgs ids for the named arguments among them.
 */
using Windows.Win32.System.Variant;

namespace Windows.Win32.System.Com;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public struct DISPPARAMS_unmanaged
{
    public unsafe VARIANT_unmanaged* rgvarg;
    public unsafe int* rgdispidNamedArgs;
    public uint cArgs;
    public uint cNamedArgs;
}
