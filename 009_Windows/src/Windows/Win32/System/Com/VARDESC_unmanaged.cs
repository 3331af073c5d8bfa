/*
 * Describes one variable of a type: an int memid, a schema string pointer, an offset-or-value
 * union, an ELEMDESC_unmanaged holding its element description, VARFLAGS bits and a VARKIND.
 */
using System.Runtime.InteropServices;

namespace Windows.Win32.System.Com;

[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public unsafe partial struct VARDESC_unmanaged
{
    [StructLayout(LayoutKind.Explicit)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public partial struct _Anonymous_e__Union_unmanaged
    {
        /// <summary>
        /// oInst and lpvarValue share offset 0 and only one of them is meaningful, as varkind
        /// indicates; on 64-bit, writing oInst sets only the low four bytes and leaves the
        /// pointer's upper bytes stale.
        /// </summary>
        [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
        public uint oInst;

        [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
        public global::Windows.Win32.System.Variant.VARIANT_unmanaged* lpvarValue;
    }

    public int memid;

    public global::Windows.Win32.Foundation.PWSTR lpstrSchema;

    public global::Windows.Win32.System.Com.VARDESC_unmanaged._Anonymous_e__Union_unmanaged Anonymous;

    public global::Windows.Win32.System.Com.ELEMDESC_unmanaged elemdescVar;

    public global::Windows.Win32.System.Com.VARFLAGS wVarFlags;

    public global::Windows.Win32.System.Com.VARKIND varkind;
}
