/*
 * Declares a COM interface with a lock call, an unlock call and a factory. Unlike the host
 * interfaces, the factory takes only a class ID and a requested interface ID, with no stream
 * argument.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using global::System;
using global::Windows.Win32.Foundation;
using global::Windows.Win32.System.Com;
using global::Windows.Win32.System.Hpc;
using global::Windows.Win32.System.Power;
using global::Windows.Win32.System.SystemServices;
using global::Windows.Win32.System.Threading;
using global::Windows.Win32.UI.Shell.PropertiesSystem;
using static global::Windows.Win32.Win32PInvoke;
namespace Windows.Win32.Media.MediaFoundation
{
	[ComImport()]
	[Guid("994E23AF-1CC2-493C-B9FA-46F1CB040FA4")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
	[SupportedOSPlatform("windows6.0.6000")]
	public interface IMFPMPServer
	{
		/// <summary>
		/// The lock and unlock slots come first, and their order must match the native vtable.
		/// </summary>
		void LockProcess();
		void UnlockProcess();
		/// <summary>
		/// Both GUIDs are passed by pointer, so they must stay pinned or on the stack during the
		/// call. ppObject receives the created object wrapped from its IUnknown pointer.
		/// </summary>
		unsafe void CreateObjectByCLSID(Guid* clsid, Guid* riid, [MarshalAs(UnmanagedType.IUnknown)] out object ppObject);
	}
}
