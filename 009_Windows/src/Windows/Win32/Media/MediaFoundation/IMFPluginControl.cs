/*
 * Declares the COM contract for choosing which plug-in class handles a given selector of a plug-in
 * type, and for disabling plug-in classes. Preferred entries map a selector string to a CLSID, and
 * disabled entries are listed by CLSID; both lists can be walked by zero-based index.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.1")]
[global::System.Runtime.InteropServices.Guid("5C6C44BF-1DB6-435B-9249-E8CD10FDEC96")]
public interface IMFPluginControl
{
    unsafe void GetPreferredClsid(uint pluginType, global::Windows.Win32.Foundation.PCWSTR selector, global::System.Guid* clsid);
    unsafe void GetPreferredClsidByIndex(uint pluginType, uint index, global::Windows.Win32.Foundation.PWSTR* selector, global::System.Guid* clsid);
    /// <summary>
    /// A null clsid removes the preference for selector instead of setting one.
    /// </summary>
    unsafe void SetPreferredClsid(uint pluginType, global::Windows.Win32.Foundation.PCWSTR selector, [global::System.Runtime.InteropServices.Optional] global::System.Guid* clsid);
    unsafe void IsDisabled(uint pluginType, global::System.Guid* clsid);
    unsafe void GetDisabledByIndex(uint pluginType, uint index, global::System.Guid* clsid);
    unsafe void SetDisabled(uint pluginType, global::System.Guid* clsid, global::Windows.Win32.Foundation.BOOL disabled);
}
