/*
 * Declares a single-method COM callback interface that receives player events as a header
 * structure passed by reference.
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
	[Guid("766C8FFB-5FDB-4FEA-A28D-B912996F51BD")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
	[SupportedOSPlatform("windows6.1")]
	public interface IMFPMediaPlayerCallback
	{
		/// <summary>
		/// PreserveSig keeps the native signature, so the method returns nothing, and exceptions
		/// are not mapped to an HRESULT by this declaration. The event header is passed by
		/// read-only reference.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig)]
		void OnMediaPlayerEvent(in MFP_EVENT_HEADER pEventHeader);
	}
}
