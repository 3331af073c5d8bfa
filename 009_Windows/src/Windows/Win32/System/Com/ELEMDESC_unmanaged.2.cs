/*
 * Describes one parameter or return element as a type description plus a union that reads either
 * as IDL flags or as parameter details.
 */
using Windows.Win32.System.Ole;

namespace Windows.Win32.System.Com;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public struct ELEMDESC_unmanaged
{
    public TYPEDESC tdesc;
    public _Anonymous_e__Union_unmanaged Anonymous;

    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Explicit)]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public struct _Anonymous_e__Union_unmanaged
    {
        /// <summary>
        /// idldesc and paramdesc share offset 0, so writing one overwrites the other; which view
        /// applies depends on where the ELEMDESC is used.
        /// </summary>
        [global::System.Runtime.InteropServices.FieldOffset(0)]
        public IDLDESC idldesc;

        [global::System.Runtime.InteropServices.FieldOffset(0)]
        public PARAMDESC_unmanaged paramdesc;
    }
}
