/*
 * Declares the COM contract for walking the proxies to use for a host and URL. FindFirstProxy
 * starts the walk, FindNextProxy advances it, and RegisterProxyResult reports how the current
 * proxy fared.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
[global::System.Runtime.InteropServices.Guid("E9CD0383-A268-4BB4-82DE-658D53574D41")]
public interface IMFNetProxyLocator
{
    void FindFirstProxy(global::Windows.Win32.Foundation.PCWSTR pszHost, global::Windows.Win32.Foundation.PCWSTR pszUrl, global::Windows.Win32.Foundation.BOOL fReserved);
    void FindNextProxy();
    void RegisterProxyResult(global::Windows.Win32.Foundation.HRESULT hrOp);
    /// <summary>
    /// pcchStr carries the buffer size in characters on input and the required or written size on
    /// output; pszStr may be null to query only the size.
    /// </summary>
    void GetCurrentProxy([global::System.Runtime.InteropServices.Optional] global::Windows.Win32.Foundation.PWSTR pszStr, ref uint pcchStr);
    void Clone(out IMFNetProxyLocator ppProxyLocator);
}
