/*
 * Declares the COM contract a network source uses to obtain credentials asynchronously and then
 * report whether the credential it got was accepted.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
[global::System.Runtime.InteropServices.Guid("5B87EF6B-7ED8-434F-BA0E-184FAC1628D1")]
public interface IMFNetCredentialManager
{
    /// <summary>
    /// Starts the request; pCallback is invoked when it completes, pState travels with it, and
    /// EndGetCredentials must then be called with the resulting IMFAsyncResult to collect the
    /// credential.
    /// </summary>
    unsafe void BeginGetCredentials(MFNetCredentialManagerGetParam* pParam, IMFAsyncCallback pCallback, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pState);
    void EndGetCredentials(IMFAsyncResult pResult, out IMFNetCredential ppCred);
    void SetGood(IMFNetCredential pCred, global::Windows.Win32.Foundation.BOOL fGood);
}
