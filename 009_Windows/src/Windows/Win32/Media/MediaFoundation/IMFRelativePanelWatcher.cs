/*
 * Declares a COM view that watches the relative panel and hands out IMFRelativePanelReport
 * objects. GetReport returns one synchronously; BeginGetReport and EndGetReport form the
 * asynchronous pair. Each Begin call is completed by passing the IMFAsyncResult that pCallback
 * receives to EndGetReport.
 */
using System.Runtime.InteropServices;
using Windows.Win32.Foundation;

namespace Windows.Win32.Media.MediaFoundation;

[ComImport, Guid("421AF7F6-573E-4AD0-8FDA-2E57CEDB18C6"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows10.0.19041")]
public interface IMFRelativePanelWatcher : IMFShutdown
{
	/// <summary>
	/// Shutdown and GetShutdownStatus are redeclared with new so the IMFShutdown slots come first
	/// in the vtable, ahead of the report methods.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	new void Shutdown();

	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	unsafe new void GetShutdownStatus(MFSHUTDOWN_STATUS* pStatus);

	/// <summary>
	/// pState is optional and is carried back through the async result, which lets a caller tie a
	/// callback to the request that caused it.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	void BeginGetReport([In, MarshalAs(UnmanagedType.Interface)] IMFAsyncCallback pCallback, [In, Optional, MarshalAs(UnmanagedType.IUnknown)] object? pState);

	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	void EndGetReport([In, MarshalAs(UnmanagedType.Interface)] IMFAsyncResult pResult, [MarshalAs(UnmanagedType.Interface)] out IMFRelativePanelReport ppRelativePanelReport);

	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	void GetReport([MarshalAs(UnmanagedType.Interface)] out IMFRelativePanelReport ppRelativePanelReport);
}
