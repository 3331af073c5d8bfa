/*
 * Stands for granted access to a key system. It creates IMFMediaKeys2 objects, optionally
 * configured by a property store, and reports its supported configuration and key system name.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("AEC63FDA-7A97-4944-B35C-6C6DF8085CC3")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
public interface IMFMediaKeySystemAccess
{
    void CreateMediaKeys([global::System.Runtime.InteropServices.Optional] Windows.Win32.UI.Shell.PropertiesSystem.IPropertyStore pCdmCustomConfig, out IMFMediaKeys2 ppKeys);

    Windows.Win32.UI.Shell.PropertiesSystem.IPropertyStore SupportedConfiguration { get; }
    /// <summary>
    /// Unlike the string KeySystem members elsewhere, this returns a raw BSTR that no marshaler
    /// frees, so the caller must free it.
    /// </summary>
    Windows.Win32.Foundation.BSTR KeySystem { get; }
}
