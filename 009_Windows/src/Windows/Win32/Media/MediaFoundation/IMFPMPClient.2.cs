/*
 * Declares a one-method COM interface through which a host object is handed to the implementer.
 * The runtime uses the Guid below as the interface ID when a COM object is cast to this type.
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
	[Guid("6C4E655D-EAD8-4421-B6B9-54DCDBBDF820")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
	[SupportedOSPlatform("windows6.0.6000")]
	public interface IMFPMPClient
	{
		/// <summary>
		/// The host is marshaled as a COM interface pointer. Because the method does not preserve
		/// its signature, a failing HRESULT comes back as an exception instead of a return value.
		/// </summary>
		void SetPMPHost(global::Windows.Win32.Media.MediaFoundation.IMFPMPHost pPMPHost);
	}
}
