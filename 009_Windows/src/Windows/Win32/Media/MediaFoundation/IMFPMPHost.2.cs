/*
 * Declares a COM interface with a lock call, an unlock call and a factory. The factory builds an
 * object from a class ID and an IStream, then returns the interface named by an interface ID.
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
	[Guid("F70CA1A9-FDC7-4782-B994-ADFFB1C98606")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
	[SupportedOSPlatform("windows6.0.6000")]
	public interface IMFPMPHost
	{
		/// <summary>
		/// The lock and unlock methods sit in adjacent vtable slots ahead of the factory. Their
		/// declared order must stay as it is, because each call is bound by position.
		/// </summary>
		void LockProcess();
		void UnlockProcess();
		/// <summary>
		/// riid names the interface to return through ppv, which the marshaler wraps as a managed
		/// object around the IUnknown pointer. pStream is passed to the native side as a COM
		/// interface pointer.
		/// </summary>
		unsafe void CreateObjectByCLSID(Guid* clsid, global::Windows.Win32.System.Com.IStream pStream, Guid* riid, [MarshalAs(UnmanagedType.IUnknown)] out object ppv);
	}
}
