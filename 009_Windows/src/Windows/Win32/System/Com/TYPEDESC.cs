/*
 * Describes a type as a VARENUM tag, vt, plus a union declared before it. The three union members
 * share offset 0: a pointer to another TYPEDESC, a pointer to an ARRAYDESC, or a uint hreftype.
 */
using System.Runtime.InteropServices;

namespace Windows.Win32.System.Com;

[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public unsafe partial struct TYPEDESC
{
    [StructLayout(LayoutKind.Explicit)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public partial struct _Anonymous_e__Union
    {
        /// <summary>
        /// lptdesc refers to a further TYPEDESC, so descriptions can chain to any depth; vt tells
        /// which union member applies.
        /// </summary>
        [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
        public global::Windows.Win32.System.Com.TYPEDESC* lptdesc;

        [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
        public global::Windows.Win32.System.Ole.ARRAYDESC* lpadesc;

        /// <summary>
        /// hreftype is a uint, so on 64-bit it fills only the low four of the union's eight bytes.
        /// </summary>
        [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
        public uint hreftype;
    }

    public global::Windows.Win32.System.Com.TYPEDESC._Anonymous_e__Union Anonymous;

    public global::Windows.Win32.System.Variant.VARENUM vt;
}
