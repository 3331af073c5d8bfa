/*
 * Declares a COM interface with the same three-slot layout as IMFPMPHost for Windows 8 and later.
 * The factory method identifies the class by a wide string instead of a class ID GUID.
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
	[Guid("84D2054A-3AA1-4728-A3B0-440A418CF49C")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
	[SupportedOSPlatform("windows8.0")]
	public interface IMFPMPHostApp
	{
		/// <summary>
		/// Lock and unlock precede the activation method in the vtable. Reordering them would route
		/// calls to the wrong native slot.
		/// </summary>
		void LockProcess();
		void UnlockProcess();
		/// <summary>
		/// id is a pointer to a null-terminated wide string that the caller keeps alive for the
		/// call. riid picks the interface returned through ppv as a wrapped IUnknown.
		/// </summary>
		unsafe void ActivateClassById(PCWSTR id, global::Windows.Win32.System.Com.IStream pStream, Guid* riid, [MarshalAs(UnmanagedType.IUnknown)] out object ppv);
	}
}
