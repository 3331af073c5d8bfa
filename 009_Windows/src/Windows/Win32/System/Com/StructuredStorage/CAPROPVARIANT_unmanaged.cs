/*
 * Counted array of PROPVARIANT_unmanaged values, so one property value can hold a vector of
 * further property values.
 */
namespace Windows.Win32.System.Com.StructuredStorage;

[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public unsafe partial struct CAPROPVARIANT_unmanaged
{
    public uint cElems;

    public global::Windows.Win32.System.Com.StructuredStorage.PROPVARIANT_unmanaged* pElems;
}
