/*
 * Declares the COM callback contract that tells a client the URL of each outgoing request and of
 * each redirect, and lets it veto redirects.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows8.0")]
[global::System.Runtime.InteropServices.Guid("091878A3-BF11-4A5C-BC9F-33995B06EF2D")]
public interface IMFNetResourceFilter
{
    /// <summary>
    /// Setting the value at pvbCancel to VARIANT_TRUE cancels the redirect to pszUrl.
    /// </summary>
    unsafe void OnRedirect(global::Windows.Win32.Foundation.PCWSTR pszUrl, global::Windows.Win32.Foundation.VARIANT_BOOL* pvbCancel);
    void OnSendingRequest(global::Windows.Win32.Foundation.PCWSTR pszUrl);
}
