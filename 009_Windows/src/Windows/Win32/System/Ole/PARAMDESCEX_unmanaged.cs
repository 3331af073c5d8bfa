/*
 * Holds a uint cBytes followed by a VARIANT_unmanaged stored inline rather than through a pointer.
 */
using global::Windows.Win32.System.Variant;

namespace Windows.Win32.System.Ole;

[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public unsafe partial struct PARAMDESCEX_unmanaged
{
    public uint cBytes;

    public VARIANT_unmanaged varDefaultValue;
}
