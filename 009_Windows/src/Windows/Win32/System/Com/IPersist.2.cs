/*
 * Declares the base persistence interface, whose one method writes the object's class id into the
 * Guid the caller points to.
 */
namespace Windows.Win32.System.Com;

[global::System.Runtime.InteropServices.ComImport()]
[global::System.Runtime.InteropServices.Guid("0000010C-0000-0000-C000-000000000046")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows5.0")]
public interface IPersist
{
    /// <summary>
    /// pClassID must point to writable storage for one Guid.
    /// </summary>
    unsafe void GetClassID(global::System.Guid* pClassID);
}
