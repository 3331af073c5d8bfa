/*
 * Declares the COM factory that creates a proxy locator for a given protocol name.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
[global::System.Runtime.InteropServices.Guid("E9CD0384-A268-4BB4-82DE-658D53574D41")]
public interface IMFNetProxyLocatorFactory
{
    /// <summary>
    /// pszProtocol selects the protocol; the new locator comes back as a managed wrapper, and a
    /// failing HRESULT surfaces as an exception.
    /// </summary>
    void CreateProxyLocator(global::Windows.Win32.Foundation.PCWSTR pszProtocol, out IMFNetProxyLocator ppProxyLocator);
}
