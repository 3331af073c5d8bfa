/*
 * Declares a COM view that a network source consults for certificates, keyed by URL. Client
 * certificates are supplied either synchronously or through BeginGetClientCertificate followed by
 * EndGetClientCertificate with the async result. GetCertificatePolicy reports per URL whether
 * automatic checks are overridden. OnServerCertificate judges a server's certificate.
 */
using System.Runtime.InteropServices;
using Windows.Win32.Foundation;

namespace Windows.Win32.Media.MediaFoundation;

[ComImport, Guid("61F7D887-1230-4A8B-AEBA-8AD434D1A64D"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.1")]
public interface IMFSSLCertificateManager
{
	/// <summary>
	/// ppbData receives a native buffer of pcbData bytes, which the caller then owns.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	unsafe void GetClientCertificate([In] PCWSTR pszURL, byte** ppbData, out uint pcbData);

	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	void BeginGetClientCertificate([In] PCWSTR pszURL, [In, MarshalAs(UnmanagedType.Interface)] IMFAsyncCallback pCallback, [In, MarshalAs(UnmanagedType.IUnknown)] object? pState);

	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	unsafe void EndGetClientCertificate([In, MarshalAs(UnmanagedType.Interface)] IMFAsyncResult pResult, byte** ppbData, out uint pcbData);

	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	unsafe void GetCertificatePolicy([In] PCWSTR pszURL, BOOL* pfOverrideAutomaticCheck, BOOL* pfClientCertificateAvailable);

	/// <summary>
	/// pbData is a reference to the first byte of the certificate and cbData is its length.
	/// pfIsGood receives the verdict.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	unsafe void OnServerCertificate([In] PCWSTR pszURL, [In] in byte pbData, uint cbData, BOOL* pfIsGood);
}
